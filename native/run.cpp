// Welsario.Native.Run: Hough circle search, gradient vector flow, translation registration and
// the bilateral filter.
#include "common.h"

// Welsario.MultiVox.Base.NativeImageMethods.HoughCircles.MethodParameters / Circle
struct HoughParameters {
	int32_t SearchNumberOfCircles;
	float MinimumRadius, MaximumRadius, SweepAngle, SigmaGradient, Variance, DiscRadiusRatio, Threshold;
};
struct Circle { Point2D_Double Center; double Radius; };
struct HoughResult { std::vector<Circle> circles; };

static double scale_or_one(double s) { return s > 0 ? s : 1.0; }

// Edge pixels (gradient magnitude at least Threshold, taken as a fraction of the largest
// magnitude when it is at most 1) vote at distance r along +-their gradient direction, spread
// over +-SweepAngle/2 degrees; each radius's accumulator is smoothed by Variance (pixels) and
// normalised by the circumference. The best local maxima are kept, skipping centres closer than
// DiscRadiusRatio * radius to a better circle. Radii and results are in the image's physical
// units (Position + pixel * Scale).
WN_EXPORT HoughResult* Image2D_Hough2DCircles(NativeMetricImage im, HoughParameters p) {
	HoughResult* res = new HoughResult();
	const NativeImageBuffer& b = im.buffer;
	int w = b.Width, h = b.Height;
	if (w < 3 || h < 3 || p.SearchNumberOfCircles <= 0) return res;
	double sx = scale_or_one(im.ScaleX), sy = scale_or_one(im.ScaleY);
	std::vector<float> img((size_t)w * h);
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) img[(size_t)y * w + x] = px_gray(b, x, y);
	if (p.SigmaGradient > 0) convolve_sep(img, w, h, gauss_kernel(0, p.SigmaGradient / sx));
	std::vector<float> gx((size_t)w * h, 0.f), gy((size_t)w * h, 0.f), mag((size_t)w * h, 0.f);
	float mmax = 0;
	for (int y = 1; y < h - 1; y++)
		for (int x = 1; x < w - 1; x++) {
			size_t i = (size_t)y * w + x;
			gx[i] = (img[i + 1] - img[i - 1]) * 0.5f;
			gy[i] = (img[i + w] - img[i - w]) * 0.5f;
			mag[i] = sqrtf(gx[i] * gx[i] + gy[i] * gy[i]);
			mmax = std::max(mmax, mag[i]);
		}
	float thr = p.Threshold <= 1 ? p.Threshold * mmax : p.Threshold;
	std::vector<size_t> edges;
	for (size_t i = 0; i < mag.size(); i++)
		if (mag[i] > 0 && mag[i] >= thr) edges.push_back(i);
	int rmin = std::max(1, (int)floor(p.MinimumRadius / sx)), rmax = std::max(rmin, (int)ceil(p.MaximumRadius / sx));
	double sweep = fabs(p.SweepAngle) * M_PI / 180.0;
	struct Cand { int x, y, r; float score; };
	std::vector<Cand> cands;
	std::vector<float> acc((size_t)w * h);
	for (int r = rmin; r <= rmax; r++) {
		std::fill(acc.begin(), acc.end(), 0.f);
		int steps = sweep > 0 ? std::max(1, (int)(sweep * r)) : 0;
		for (size_t i : edges) {
			int x = (int)(i % w), y = (int)(i / w);
			double a0 = atan2(gy[i], gx[i]);
			for (int sgn = -1; sgn <= 1; sgn += 2)
				for (int k = -steps; k <= steps; k++) {
					double a = a0 + (steps ? sweep * 0.5 * k / steps : 0);
					int cx = (int)lround(x + sgn * r * cos(a)), cy = (int)lround(y + sgn * r * sin(a));
					if (cx >= 0 && cy >= 0 && cx < w && cy < h) acc[(size_t)cy * w + cx] += 1.f / (2 * steps + 1);
				}
		}
		if (p.Variance > 0) convolve_sep(acc, w, h, gauss_kernel(0, sqrt(p.Variance)));
		float norm = (float)(2 * M_PI * r);
		for (int y = 1; y < h - 1; y++)
			for (int x = 1; x < w - 1; x++) {
				float v = acc[(size_t)y * w + x];
				if (v <= 0) continue;
				bool peak = true;
				for (int dy = -1; dy <= 1 && peak; dy++)
					for (int dx = -1; dx <= 1; dx++)
						if ((dx || dy) && acc[(size_t)(y + dy) * w + x + dx] > v) { peak = false; break; }
				if (peak) cands.push_back({x, y, r, v / norm});
			}
	}
	std::sort(cands.begin(), cands.end(), [](const Cand& a, const Cand& c) { return a.score > c.score; });
	double ratio = p.DiscRadiusRatio > 0 ? p.DiscRadiusRatio : 1.0;
	std::vector<Cand> kept;
	for (const Cand& c : cands) {
		if ((int)kept.size() >= p.SearchNumberOfCircles) break;
		bool near = false;
		for (const Cand& k : kept) {
			double d = hypot(c.x - k.x, c.y - k.y);
			if (d < ratio * std::max(c.r, k.r)) { near = true; break; }
		}
		if (near) continue;
		kept.push_back(c);
		res->circles.push_back({{im.Position.X + c.x * sx, im.Position.Y + c.y * sy}, c.r * sx});
	}
	return res;
}

WN_EXPORT int Image2D_Hough2DCircles_GetCount(HoughResult* h) { return h ? (int)h->circles.size() : 0; }

WN_EXPORT void Image2D_Hough2DCircles_GetCircles(HoughResult* h, Circle* target) {
	if (h && target) std::copy(h->circles.begin(), h->circles.end(), target);
}

WN_EXPORT void Image2D_Hough2DCircles_Close(HoughResult* h) { delete h; }

// Gradient vector flow (Xu & Prince): source and dest are VecYF (YF, twice as wide, (x, y) per
// pixel) holding the edge-map gradient f and the flow v; v_t = mu * lap(v) - |f|^2 (v - f), with
// mu = noiseLevel, for the given number of iterations.
WN_EXPORT void Image2D_GradientVectorFlow_VecYF(NativeImageBuffer src, NativeImageBuffer dst, double noiseLevel, int32_t iterations) {
	int w = std::min(src.Width, dst.Width) / 2, h = std::min(src.Height, dst.Height);
	if (w <= 0 || h <= 0) return;
	size_t n = (size_t)w * h;
	std::vector<float> fx(n), fy(n), bb(n), u(n), v(n), u2(n), v2(n);
	float bmax = 0;
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			size_t i = (size_t)y * w + x;
			fx[i] = px_get(src, 2 * x, y); fy[i] = px_get(src, 2 * x + 1, y);
			bb[i] = fx[i] * fx[i] + fy[i] * fy[i];
			bmax = std::max(bmax, bb[i]);
		}
	u = fx; v = fy;
	float mu = (float)std::max(0.0, noiseLevel);
	float dt = std::min(1.f, 1.f / (4 * mu + bmax + 1e-6f));
	for (int it = 0; it < iterations; it++) {
		for (int y = 0; y < h; y++)
			for (int x = 0; x < w; x++) {
				size_t i = (size_t)y * w + x;
				size_t l = (size_t)y * w + std::max(x - 1, 0), r = (size_t)y * w + std::min(x + 1, w - 1);
				size_t t = (size_t)std::max(y - 1, 0) * w + x, d = (size_t)std::min(y + 1, h - 1) * w + x;
				u2[i] = u[i] + dt * (mu * (u[l] + u[r] + u[t] + u[d] - 4 * u[i]) - bb[i] * (u[i] - fx[i]));
				v2[i] = v[i] + dt * (mu * (v[l] + v[r] + v[t] + v[d] - 4 * v[i]) - bb[i] * (v[i] - fy[i]));
			}
		u.swap(u2); v.swap(v2);
	}
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			px_set(dst, 2 * x, y, 0, u[(size_t)y * w + x]);
			px_set(dst, 2 * x + 1, y, 0, v[(size_t)y * w + x]);
		}
}

static float bilinear(const std::vector<float>& p, int w, int h, double x, double y, bool* inside) {
	if (x < 0 || y < 0 || x > w - 1 || y > h - 1) { if (inside) *inside = false; x = std::max(0.0, std::min(x, w - 1.0)); y = std::max(0.0, std::min(y, h - 1.0)); }
	else if (inside) *inside = true;
	int ix = std::min((int)x, w - 2 < 0 ? 0 : w - 2), iy = std::min((int)y, h - 2 < 0 ? 0 : h - 2);
	double ax = x - ix, ay = y - iy;
	int ix1 = std::min(ix + 1, w - 1), iy1 = std::min(iy + 1, h - 1);
	return (float)((p[(size_t)iy * w + ix] * (1 - ax) + p[(size_t)iy * w + ix1] * ax) * (1 - ay)
		+ (p[(size_t)iy1 * w + ix] * (1 - ax) + p[(size_t)iy1 * w + ix1] * ax) * ay);
}

// Translation registration of moved onto fixed over the region: regular-step gradient descent in
// physical units (steps from maxStep down to minStep, halved on each reversal, at most
// iterations steps) on the mean squared difference, or on the normalised correlation when
// maximize is set. dest gets the moved image resampled with the found shift.
WN_EXPORT void Image2D_Registration(NativeMetricImage fixedImage, NativeMetricImage movedImage, NativeImageBuffer dest,
                                    Point2D_Int regionStart, Point2D_Int regionSize,
                                    float minStepLength, float maxStepLength, int iterations, int maximize) {
	const NativeImageBuffer &fb = fixedImage.buffer, &mb = movedImage.buffer;
	int fw = fb.Width, fh = fb.Height, mw = mb.Width, mh = mb.Height;
	if (fw <= 0 || fh <= 0 || mw <= 0 || mh <= 0) return;
	std::vector<float> F((size_t)fw * fh), M((size_t)mw * mh);
	for (int y = 0; y < fh; y++) for (int x = 0; x < fw; x++) F[(size_t)y * fw + x] = px_gray(fb, x, y);
	for (int y = 0; y < mh; y++) for (int x = 0; x < mw; x++) M[(size_t)y * mw + x] = px_gray(mb, x, y);
	double fsx = scale_or_one(fixedImage.ScaleX), fsy = scale_or_one(fixedImage.ScaleY);
	double msx = scale_or_one(movedImage.ScaleX), msy = scale_or_one(movedImage.ScaleY);
	int x0 = clampi(regionStart.X, 0, fw - 1), y0 = clampi(regionStart.Y, 0, fh - 1);
	int x1 = clampi(regionStart.X + regionSize.X, x0 + 1, fw), y1 = clampi(regionStart.Y + regionSize.Y, y0 + 1, fh);
	int stride = std::max(1, (int)sqrt((double)(x1 - x0) * (y1 - y0) / 40000.0));
	// Moved-image pixel coordinates of fixed pixel (x, y) under the physical shift (tx, ty).
	auto mpos = [&](int x, int y, double tx, double ty, double& mx, double& my) {
		mx = (fixedImage.Position.X + x * fsx + tx - movedImage.Position.X) / msx;
		my = (fixedImage.Position.Y + y * fsy + ty - movedImage.Position.Y) / msy;
	};
	auto metric = [&](double tx, double ty) {
		double sf = 0, sm = 0, sff = 0, smm = 0, sfm = 0, sd = 0;
		size_t n = 0;
		for (int y = y0; y < y1; y += stride)
			for (int x = x0; x < x1; x += stride) {
				double mx, my; bool in;
				mpos(x, y, tx, ty, mx, my);
				float m = bilinear(M, mw, mh, mx, my, &in);
				if (!in) continue;
				double f = F[(size_t)y * fw + x];
				sf += f; sm += m; sff += f * f; smm += m * m; sfm += f * m; sd += (f - m) * (f - m); n++;
			}
		if (n == 0) return maximize ? -1e30 : 1e30;
		if (!maximize) return sd / n;
		double cov = sfm - sf * sm / n, vf = sff - sf * sf / n, vm = smm - sm * sm / n;
		return vf > 0 && vm > 0 ? cov / sqrt(vf * vm) : 0.0;
	};
	double tx = 0, ty = 0, step = maxStepLength > 0 ? maxStepLength : std::max(fsx, fsy);
	double minStep = minStepLength > 0 ? minStepLength : step / 64;
	double hx = fsx * 0.5, hy = fsy * 0.5, pgx = 0, pgy = 0;
	for (int it = 0; it < iterations && step >= minStep; it++) {
		double gx = (metric(tx + hx, ty) - metric(tx - hx, ty)) / (2 * hx);
		double gy = (metric(tx, ty + hy) - metric(tx, ty - hy)) / (2 * hy);
		if (!maximize) { gx = -gx; gy = -gy; }
		double gn = hypot(gx, gy);
		if (gn == 0) break;
		if (gx * pgx + gy * pgy < 0) step *= 0.5;
		tx += step * gx / gn; ty += step * gy / gn;
		pgx = gx; pgy = gy;
	}
	for (int y = 0; y < dest.Height; y++)
		for (int x = 0; x < dest.Width; x++) {
			double mx, my; bool in;
			mpos(x, y, tx, ty, mx, my);
			float m = bilinear(M, mw, mh, mx, my, &in);
			px_set_gray(dest, x, y, in ? m : 0.f);
		}
}

// Bilateral filter of a single-component image: spatial Gaussian domainSigma (pixels, window
// radius 2 sigma) times range Gaussian rangeSigma (grey levels).
WN_EXPORT void ImageBuffer_BilateralFilter(NativeImageBuffer s, NativeImageBuffer d, double domainSigma, double rangeSigma) {
	int w = std::min(s.Width, d.Width), h = std::min(s.Height, d.Height);
	int r = std::max(1, (int)ceil(2 * domainSigma));
	double ds = domainSigma > 0 ? domainSigma : 1, rs = rangeSigma > 0 ? rangeSigma : 1;
	std::vector<float> p = to_floats(s), sw((size_t)(2 * r + 1) * (2 * r + 1));
	for (int j = -r; j <= r; j++)
		for (int i = -r; i <= r; i++) sw[(size_t)(j + r) * (2 * r + 1) + i + r] = (float)exp(-(i * i + j * j) / (2 * ds * ds));
	float rk = (float)(-1.0 / (2 * rs * rs));
	int W = s.Width, H = s.Height;
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			float c = p[(size_t)y * W + x], sum = 0, wsum = 0;
			for (int j = std::max(-r, -y); j <= std::min(r, H - 1 - y); j++)
				for (int i = std::max(-r, -x); i <= std::min(r, W - 1 - x); i++) {
					float v = p[(size_t)(y + j) * W + x + i];
					float wt = sw[(size_t)(j + r) * (2 * r + 1) + i + r] * expf(rk * (v - c) * (v - c));
					sum += wt * v; wsum += wt;
				}
			px_set(d, x, y, 0, wsum > 0 ? sum / wsum : c);
		}
}
