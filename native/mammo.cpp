// Welsario.Native: mammography micro-calcification search and its overlay bitmaps.
// Segmentation codes written into the Y masks: SPOT (a calcification in a group), PRESPOT (a
// candidate spot without enough neighbours), SHADOW (the ring drawn around a grouped spot).
#include "common.h"
#include "mammo_hp.h"

enum { SHADOW = 64, PRESPOT = 128, SPOT = 255 };

struct Spot { float x, y; int area; std::vector<int> pixels; };

// Connected (8-neighbour) components of pixels where f > thr inside w*h; keeps ones not larger
// than maxArea.
static std::vector<Spot> find_spots(const float* f, int w, int h, float thr, int maxArea) {
	std::vector<Spot> spots;
	std::vector<uint8_t> seen((size_t)w * h, 0);
	std::vector<int> stack;
	for (int i = 0; i < w * h; i++) {
		if (seen[i] || !(f[i] > thr)) continue;
		Spot s{0, 0, 0, {}};
		stack.push_back(i); seen[i] = 1;
		while (!stack.empty()) {
			int p = stack.back(); stack.pop_back();
			s.pixels.push_back(p);
			int px = p % w, py = p / w;
			for (int dy = -1; dy <= 1; dy++)
				for (int dx = -1; dx <= 1; dx++) {
					int nx = px + dx, ny = py + dy;
					if (nx < 0 || ny < 0 || nx >= w || ny >= h) continue;
					int q = ny * w + nx;
					if (!seen[q] && f[q] > thr) { seen[q] = 1; stack.push_back(q); }
				}
		}
		s.area = (int)s.pixels.size();
		if (s.area > maxArea) continue;
		for (int p : s.pixels) { s.x += p % w; s.y += p / w; }
		s.x /= s.area; s.y /= s.area;
		spots.push_back(std::move(s));
	}
	return spots;
}

// Number of other spots whose centres lie within dist of spot i.
static int neighbours(const std::vector<Spot>& s, size_t i, float dist) {
	int n = 0;
	for (size_t j = 0; j < s.size(); j++)
		if (j != i && (s[j].x - s[i].x) * (s[j].x - s[i].x) + (s[j].y - s[i].y) * (s[j].y - s[i].y) <= dist * dist) n++;
	return n;
}

static int spot_max_area(float spotPix) {
	float r = std::max(1.f, spotPix);
	return std::max(4, (int)(4 * 3.14159f * r * r));
}

WN_EXPORT void MammoHighPass(int w, int h, const float* src, float* tmp, float spotPix, int positive) {
	mammo_highpass(w, h, src, tmp, spotPix, positive != 0, 1);
}

struct Point2D_Float { float X, Y; };

// Histogram (histSize bins from min to max) of the high-passed block; result = (min, max).
WN_EXPORT void MammoProcessHistogram(int w, int h, const float* src, const float* tmp, int* hist, int histSize,
                                     float spotPix, Point2D_Float* result) {
	(void)src; (void)spotPix;
	size_t n = (size_t)w * h;
	for (int i = 0; i < histSize; i++) hist[i] = 0;
	if (n == 0 || histSize <= 0) { result->X = result->Y = 0; return; }
	float mn = tmp[0], mx = tmp[0];
	for (size_t i = 1; i < n; i++) { mn = std::min(mn, tmp[i]); mx = std::max(mx, tmp[i]); }
	result->X = mn; result->Y = mx;
	float k = mx > mn ? (histSize - 1) / (mx - mn) : 0;
	for (size_t i = 0; i < n; i++) hist[clampi((int)((tmp[i] - mn) * k + 0.5f), 0, histSize - 1)]++;
}

// Marks spots of the high-passed block above threshold in segm: SPOT when at least spotsInGroup
// spots (itself included) lie within distancePix, else PRESPOT; grouped spots get a SHADOW ring.
// Only the block's inner part, without the left/top/right/bottom margins, is written.
WN_EXPORT void MammoProcessCalcification(int w, int h, const float* src, const float* tmp, uint8_t* segm, int segmPitch,
                                         int leftM, int topM, int rightM, int botM,
                                         float spotPix, float distancePix, float threshold, int spotsInGroup) {
	(void)src;
	std::vector<Spot> spots = find_spots(tmp, w, h, threshold, spot_max_area(spotPix));
	auto inside = [&](int x, int y) { return x >= leftM && y >= topM && x < w - rightM && y < h - botM; };
	for (size_t i = 0; i < spots.size(); i++) {
		bool grouped = neighbours(spots, i, distancePix) + 1 >= spotsInGroup;
		for (int p : spots[i].pixels) {
			int x = p % w, y = p / w;
			if (!inside(x, y)) continue;
			uint8_t& v = segm[(size_t)y * segmPitch + x];
			v = std::max<uint8_t>(v, grouped ? SPOT : PRESPOT);
			if (!grouped) continue;
			for (int dy = -1; dy <= 1; dy++)
				for (int dx = -1; dx <= 1; dx++) {
					int nx = x + dx, ny = y + dy;
					if (!inside(nx, ny) || nx < 0 || ny < 0 || nx >= w || ny >= h) continue;
					uint8_t& s = segm[(size_t)ny * segmPitch + nx];
					if (s == 0) s = SHADOW;
				}
		}
	}
}

// Cluster density mask: each dest pixel gets 255 * (spots within distancePix) / spotsInGroup,
// capped at 255; spot centres come from the SPOT pixels of segm scaled to dest.
WN_EXPORT void MammoColorMaskGeneration(const uint8_t* segm, int sw, int sh, int sp,
                                        uint8_t* dest, int dw, int dh, int dp,
                                        float distancePix, float spotPix, int spotsInGroup) {
	std::vector<float> f((size_t)sw * sh);
	for (int y = 0; y < sh; y++)
		for (int x = 0; x < sw; x++) f[(size_t)y * sw + x] = segm[(size_t)y * sp + x] == SPOT ? 1.f : 0.f;
	std::vector<Spot> spots = find_spots(f.data(), sw, sh, 0.5f, sw * sh);
	float kx = sw > 0 ? (float)dw / sw : 0, ky = sh > 0 ? (float)dh / sh : 0;
	float d2 = distancePix * distancePix;
	int g = std::max(1, spotsInGroup);
	(void)spotPix;
	for (int y = 0; y < dh; y++)
		for (int x = 0; x < dw; x++) {
			int n = 0;
			for (const Spot& s : spots) {
				float ex = s.x * kx - x, ey = s.y * ky - y;
				if (ex * ex + ey * ey <= d2) n++;
			}
			dest[(size_t)y * dp + x] = (uint8_t)std::min(255, 255 * n / g);
		}
}

struct MamoProcessing { int width, height; float spotPix, distancePix; };

WN_EXPORT MamoProcessing* CreateMamoProcessing(int width, int height, float spotPix, float distancePix) {
	return new MamoProcessing{width, height, spotPix, distancePix};
}

WN_EXPORT void CloseMamoProcessing(MamoProcessing* h) { delete h; }

// Finds spots in a float tile: high-pass into tempBuffer, threshold at mean + 3 deviations,
// keep components of at most the spot size; marks them SPOT in segm (maskBuff gets the binary
// candidate map, sepTempBuf is scratch).
WN_EXPORT void MamoSegmentation(MamoProcessing* hp, const float* src, float* tmp, float* sepTmp,
                                uint8_t* segm, int segmPitch, uint8_t* mask, int isGreaterBrighter) {
	if (!hp) return;
	int w = hp->width, h = hp->height;
	size_t n = (size_t)w * h;
	if (n == 0) return;
	mammo_highpass(w, h, src, tmp, hp->spotPix, isGreaterBrighter != 0, 1);
	double s = 0, s2 = 0;
	for (size_t i = 0; i < n; i++) { s += tmp[i]; s2 += (double)tmp[i] * tmp[i]; }
	double m = s / n, sd = sqrt(std::max(0.0, s2 / n - m * m));
	float thr = (float)(m + 3 * sd);
	for (size_t i = 0; i < n; i++) { mask[i] = tmp[i] > thr ? 1 : 0; sepTmp[i] = tmp[i]; }
	for (const Spot& sp : find_spots(sepTmp, w, h, thr, spot_max_area(hp->spotPix)))
		for (int p : sp.pixels) segm[(size_t)(p / w) * segmPitch + p % w] = SPOT;
}

// Binary dilation (max) or erosion (min) of a Y mask with a (2*distancePix+1) square, in place.
WN_EXPORT void MamoMorphology(uint8_t* src, int pitch, int w, int h, int distancePix, int dilate) {
	int r = std::max(0, distancePix);
	std::vector<uint8_t> t((size_t)w * h);
	auto pick = [dilate](uint8_t a, uint8_t b) { return dilate ? std::max(a, b) : std::min(a, b); };
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			uint8_t v = src[(size_t)y * pitch + x];
			for (int i = std::max(0, x - r); i <= std::min(w - 1, x + r); i++) v = pick(v, src[(size_t)y * pitch + i]);
			t[(size_t)y * w + x] = v;
		}
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			uint8_t v = t[(size_t)y * w + x];
			for (int j = std::max(0, y - r); j <= std::min(h - 1, y + r); j++) v = pick(v, t[(size_t)j * w + x]);
			src[(size_t)y * pitch + x] = v;
		}
}

// Outline of the segmented areas: mask pixels with a 4-neighbour outside the mask (or on the
// image edge) get drawValue in dest.
template <class T> static void border_draw(const uint8_t* segm, int sp, uint8_t* dest, int dp, int w, int h, int value) {
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			if (!segm[(size_t)y * sp + x]) continue;
			bool edge = x == 0 || y == 0 || x == w - 1 || y == h - 1 ||
				!segm[(size_t)y * sp + x - 1] || !segm[(size_t)y * sp + x + 1] ||
				!segm[(size_t)(y - 1) * sp + x] || !segm[(size_t)(y + 1) * sp + x];
			if (edge) ((T*)(dest + (size_t)y * dp))[x] = (T)value;
		}
}

WN_EXPORT void SegmBorderDraw_Y2(const uint8_t* segm, int sp, uint8_t* dest, int dp, int w, int h, int value) {
	border_draw<uint16_t>(segm, sp, dest, dp, w, h, value);
}

WN_EXPORT void SegmBorderDraw_sY2(const uint8_t* segm, int sp, uint8_t* dest, int dp, int w, int h, int value) {
	border_draw<int16_t>(segm, sp, dest, dp, w, h, value);
}

// 32-bit ARGB bitmaps (Format32bppArgb: one int per pixel).
WN_EXPORT void GenerateSpotsBitmap(int w, int h, const uint8_t* segm, int sp, uint8_t* bmp, int bp,
                                   int spotsColor, int prespotsColor, int shadowColor) {
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			uint8_t v = segm[(size_t)y * sp + x];
			int32_t* p = (int32_t*)(bmp + (size_t)y * bp) + x;
			if (v == SPOT) *p = spotsColor;
			else if (v == PRESPOT) *p = prespotsColor;
			else if (v == SHADOW) *p = shadowColor;
		}
}

// Blends blackColor (mask 0) to whiteColor (mask 255) per ARGB channel.
WN_EXPORT void GenerateColorBitmap(int w, int h, const uint8_t* mask, int mp, uint8_t* bmp, int bp, int blackColor, int whiteColor) {
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			int t = mask[(size_t)y * mp + x];
			uint32_t a = (uint32_t)blackColor, b = (uint32_t)whiteColor, r = 0;
			for (int sh = 0; sh < 32; sh += 8) {
				int ca = (a >> sh) & 0xff, cb = (b >> sh) & 0xff;
				r |= (uint32_t)((ca * (255 - t) + cb * t + 127) / 255) << sh;
			}
			((uint32_t*)(bmp + (size_t)y * bp))[x] = r;
		}
}

// Each pixel takes the colour of the highest threshold its mask value reaches, else blackColor.
WN_EXPORT void GenerateWBBitmap(int w, int h, const uint8_t* mask, int mp, uint8_t* bmp, int bp,
                                const int* thresholds, const int* colors, int blackColor, int numThresh) {
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			int v = mask[(size_t)y * mp + x], c = blackColor, best = -1;
			for (int i = 0; i < numThresh; i++)
				if (v >= thresholds[i] && thresholds[i] > best) { best = thresholds[i]; c = colors[i]; }
			((int32_t*)(bmp + (size_t)y * bp))[x] = c;
		}
}
