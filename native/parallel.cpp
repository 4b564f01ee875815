// Welsario.Native.Parallel: multi-threaded kernel convolution and mammography high-pass.
#include "common.h"
#include "mammo_hp.h"
#include <thread>

static int thread_count() {
	unsigned n = std::thread::hardware_concurrency();
	return n ? (int)std::min(n, 16u) : 4;
}

// Convolution of a YF image with a square kernel of kernelSize weights (side sqrt(kernelSize)),
// replicated border, rows split over threads.
WN_EXPORT void ImageBuffer_Kernel(NativeImageBuffer s, NativeImageBuffer d, const float* kernel, int kernelSize) {
	int side = (int)lround(sqrt((double)std::max(kernelSize, 1)));
	int r = side / 2;
	int w = std::min(s.Width, d.Width), h = std::min(s.Height, d.Height);
	if (w <= 0 || h <= 0) return;
	std::vector<float> p = to_floats(s);
	int W = s.Width, H = s.Height;
	auto rows = [&](int y0, int y1) {
		for (int y = y0; y < y1; y++)
			for (int x = 0; x < w; x++) {
				float sum = 0;
				for (int j = 0; j < side; j++)
					for (int i = 0; i < side; i++)
						sum += kernel[j * side + i] * p[(size_t)clampi(y + j - r, 0, H - 1) * W + clampi(x + i - r, 0, W - 1)];
				px_set(d, x, y, 0, sum);
			}
	};
	int t = thread_count(), step = (h + t - 1) / t;
	std::vector<std::thread> pool;
	for (int k = 0; k < t; k++) {
		int y0 = k * step, y1 = std::min(h, y0 + step);
		if (y0 < y1) pool.emplace_back(rows, y0, y1);
	}
	for (auto& th : pool) th.join();
}

WN_EXPORT void MammoParallelHighPass(int w, int h, const float* src, float* tmp, float spotPix, int positive) {
	mammo_highpass(w, h, src, tmp, spotPix, positive != 0, thread_count());
}
