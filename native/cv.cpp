// Welsario.Native.CV: Canny edges, Gaussian blur, dilation, OpenCL device selection.
#include "common.h"

typedef const NativeImageBuffer NB;

// Binomial smoothing row of length n (n >= 1).
static std::vector<float> binomial(int n) {
	std::vector<float> k(n, 0.f);
	k[0] = 1;
	for (int m = 1; m < n; m++)
		for (int i = m; i > 0; i--) k[i] += k[i - 1];
	return k;
}

// Canny: Sobel gradients (aperture kernelSize 3, 5 or 7) of the grey source, non-maximum
// suppression, hysteresis between the thresholds; dest gets 255 on edges, 0 elsewhere.
WN_EXPORT void ImageBuffer_Canny(NativeImageBuffer s, NativeImageBuffer d, double low, double high, int kernelSize, int l2) {
	int w = std::min(s.Width, d.Width), h = std::min(s.Height, d.Height);
	if (w <= 0 || h <= 0) return;
	int k = kernelSize < 3 ? 3 : (kernelSize | 1);
	std::vector<float> smooth = binomial(k), deriv = binomial(k - 2), dk(k, 0.f);
	for (int i = 0; i < k - 2; i++) { dk[i] -= deriv[i]; dk[i + 2] += deriv[i]; }
	int r = k / 2;
	std::vector<float> img((size_t)w * h), gx((size_t)w * h), gy((size_t)w * h), tx((size_t)w * h), ty((size_t)w * h);
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) img[(size_t)y * w + x] = px_gray(s, x, y);
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			float a = 0, b = 0;
			for (int i = -r; i <= r; i++) {
				float v = img[(size_t)y * w + clampi(x + i, 0, w - 1)];
				a += dk[i + r] * v; b += smooth[i + r] * v;
			}
			tx[(size_t)y * w + x] = a; ty[(size_t)y * w + x] = b;
		}
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			float a = 0, b = 0;
			for (int i = -r; i <= r; i++) {
				size_t q = (size_t)clampi(y + i, 0, h - 1) * w + x;
				a += smooth[i + r] * tx[q]; b += dk[i + r] * ty[q];
			}
			gx[(size_t)y * w + x] = a; gy[(size_t)y * w + x] = b;
		}
	std::vector<float> mag((size_t)w * h);
	for (size_t i = 0; i < mag.size(); i++)
		mag[i] = l2 ? sqrtf(gx[i] * gx[i] + gy[i] * gy[i]) : fabsf(gx[i]) + fabsf(gy[i]);
	// 0 none, 1 weak, 2 strong
	std::vector<uint8_t> e((size_t)w * h, 0);
	std::vector<int> stack;
	for (int y = 1; y < h - 1; y++)
		for (int x = 1; x < w - 1; x++) {
			size_t i = (size_t)y * w + x;
			float m = mag[i];
			if (m <= low) continue;
			float ax = fabsf(gx[i]), ay = fabsf(gy[i]);
			float n1, n2;
			if (ay <= ax * 0.41421356f) { n1 = mag[i - 1]; n2 = mag[i + 1]; }
			else if (ay >= ax * 2.41421356f) { n1 = mag[i - w]; n2 = mag[i + w]; }
			else if ((gx[i] > 0) == (gy[i] > 0)) { n1 = mag[i - w - 1]; n2 = mag[i + w + 1]; }
			else { n1 = mag[i - w + 1]; n2 = mag[i + w - 1]; }
			if (m > n1 && m >= n2) {
				e[i] = m > high ? 2 : 1;
				if (e[i] == 2) stack.push_back((int)i);
			}
		}
	while (!stack.empty()) {
		int i = stack.back(); stack.pop_back();
		int x = i % w, y = i / w;
		for (int dy = -1; dy <= 1; dy++)
			for (int dx = -1; dx <= 1; dx++) {
				int nx = x + dx, ny = y + dy;
				if (nx < 0 || ny < 0 || nx >= w || ny >= h) continue;
				size_t q = (size_t)ny * w + nx;
				if (e[q] == 1) { e[q] = 2; stack.push_back((int)q); }
			}
	}
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) px_set_gray(d, x, y, e[(size_t)y * w + x] == 2 ? 255.f : 0.f);
}

// No OpenCL runtime is used by this build: every request reports that no device was set up, and
// the filters run on the CPU.
WN_EXPORT int SetupOpenCLDevice(const char* platformName, const char* deviceName, int useGPU) {
	(void)platformName; (void)deviceName; (void)useGPU;
	return 0;
}

// Gaussian blur with a kernel x kernel mask and the given sigma (either may be 0: derived from
// the other), per colour component.
WN_EXPORT void ImageBuffer_Gauss(NativeImageBuffer s, NativeImageBuffer d, int kernel, double sigma) {
	std::vector<float> k = gauss_kernel(kernel, sigma);
	int ch = pf_channels(s.Format);
	int w = std::min(s.Width, d.Width), h = std::min(s.Height, d.Height);
	for (int c = 0; c < ch; c++) {
		std::vector<float> p = to_floats(s, c);
		if (!(ch == 4 && c == 3)) convolve_sep(p, s.Width, s.Height, k);
		for (int y = 0; y < h; y++)
			for (int x = 0; x < w; x++) px_set(d, x, y, c, p[(size_t)y * s.Width + x]);
	}
}

// Dilation (maximum) with a dilateSize x dilateSize square, per component.
WN_EXPORT void ImageBuffer_Dilate(NativeImageBuffer s, NativeImageBuffer d, int dilateSize) {
	int a = std::max(1, dilateSize), r0 = (a - 1) / 2, r1 = a / 2;
	int ch = pf_channels(s.Format);
	int w = std::min(s.Width, d.Width), h = std::min(s.Height, d.Height);
	for (int c = 0; c < ch; c++) {
		std::vector<float> p = to_floats(s, c), t(p.size());
		int W = s.Width, H = s.Height;
		for (int y = 0; y < H; y++)
			for (int x = 0; x < W; x++) {
				float m = p[(size_t)y * W + x];
				for (int i = std::max(0, x - r0); i <= std::min(W - 1, x + r1); i++) m = std::max(m, p[(size_t)y * W + i]);
				t[(size_t)y * W + x] = m;
			}
		for (int y = 0; y < h; y++)
			for (int x = 0; x < w; x++) {
				float m = t[(size_t)y * W + x];
				for (int j = std::max(0, y - r0); j <= std::min(H - 1, y + r1); j++) m = std::max(m, t[(size_t)j * W + x]);
				px_set(d, x, y, c, m);
			}
	}
}
