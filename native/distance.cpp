// Welsario.Native: exact Euclidean distance transforms (Felzenszwalb-Huttenlocher lower envelope).
// Pixels equal to areacolor get the squared distance, scaled by the axis multipliers, to the
// nearest pixel of another value; the others become 0. The refs variants also store, per pixel,
// the coordinates of that nearest pixel. Pitches are in bytes.
#include "common.h"

static const float INF = 1e20f;

// One 1D pass: f[i] (squared distances so far), spacing s; writes d and the argmin index.
static void edt1d(const float* f, int n, float s, float* d, int* arg, std::vector<int>& v, std::vector<float>& z) {
	v.resize(n); z.resize(n + 1);
	int k = 0;
	v[0] = 0; z[0] = -INF; z[1] = INF;
	float s2 = s * s;
	for (int q = 1; q < n; q++) {
		if (f[q] >= INF) continue;
		if (f[v[k]] >= INF) { v[k] = q; continue; }
		float sp;
		for (;;) {
			int p = v[k];
			sp = ((f[q] + s2 * q * q) - (f[p] + s2 * p * p)) / (2 * s2 * (q - p));
			if (sp <= z[k] && k > 0) k--; else break;
		}
		if (sp <= z[k]) { v[k] = q; continue; }
		k++; v[k] = q; z[k] = sp; z[k + 1] = INF;
	}
	k = 0;
	for (int q = 0; q < n; q++) {
		while (z[k + 1] < q) k++;
		int p = v[k];
		if (f[p] >= INF) { d[q] = INF; arg[q] = q; continue; }
		d[q] = s2 * (float)(q - p) * (q - p) + f[p];
		arg[q] = p;
	}
}

// Generic N-D transform over a volume of dims[3] (x, y, z) with byte pitches.
static void edt(float* data, const int dims[3], const size_t pitch[3], float area, const float mul[3],
                uint16_t* ref[3], const size_t rpitch[3][3]) {
	size_t n = (size_t)dims[0] * dims[1] * dims[2];
	std::vector<float> f(n);
	std::vector<int> idx[3];
	auto at = [&](int x, int y, int z) -> float& {
		return *(float*)((uint8_t*)data + (size_t)z * pitch[2] + (size_t)y * pitch[1] + (size_t)x * 4);
	};
	auto lin = [&](int x, int y, int z) { return ((size_t)z * dims[1] + y) * dims[0] + x; };
	for (int a = 0; a < 3; a++) idx[a].resize(n);
	for (int z = 0; z < dims[2]; z++)
		for (int y = 0; y < dims[1]; y++)
			for (int x = 0; x < dims[0]; x++) {
				size_t i = lin(x, y, z);
				f[i] = at(x, y, z) == area ? INF : 0;
				idx[0][i] = x; idx[1][i] = y; idx[2][i] = z;
			}
	int maxn = std::max(dims[0], std::max(dims[1], dims[2]));
	std::vector<float> line(maxn), out(maxn);
	std::vector<int> arg(maxn), v;
	std::vector<float> zb;
	std::vector<int> t0(maxn), t1(maxn), t2(maxn);
	for (int axis = 0; axis < 3; axis++) {
		int len = dims[axis];
		if (len <= 1 && axis > 0) continue;
		int o1 = axis == 0 ? 1 : 0, o2 = axis == 2 ? 1 : 2;
		for (int b = 0; b < dims[o2]; b++)
			for (int a = 0; a < dims[o1]; a++) {
				auto pos = [&](int q) {
					int c[3]; c[axis] = q; c[o1] = a; c[o2] = b;
					return lin(c[0], c[1], c[2]);
				};
				for (int q = 0; q < len; q++) line[q] = f[pos(q)];
				edt1d(line.data(), len, mul[axis], out.data(), arg.data(), v, zb);
				for (int q = 0; q < len; q++) { size_t p = pos(arg[q]); t0[q] = idx[0][p]; t1[q] = idx[1][p]; t2[q] = idx[2][p]; }
				for (int q = 0; q < len; q++) {
					size_t p = pos(q);
					f[p] = out[q]; idx[0][p] = t0[q]; idx[1][p] = t1[q]; idx[2][p] = t2[q];
				}
			}
	}
	for (int z = 0; z < dims[2]; z++)
		for (int y = 0; y < dims[1]; y++)
			for (int x = 0; x < dims[0]; x++) {
				size_t i = lin(x, y, z);
				at(x, y, z) = f[i];
				for (int a = 0; a < 3; a++)
					if (ref[a])
						*(uint16_t*)((uint8_t*)ref[a] + (size_t)z * rpitch[a][2] + (size_t)y * rpitch[a][1] + (size_t)x * 2) = (uint16_t)idx[a][i];
			}
}

WN_EXPORT void DistanceTransform2D_f32(float* data, int width, int height, int pitch, float areacolor, float mx, float my) {
	int dims[3] = {width, height, 1};
	size_t p[3] = {4, (size_t)pitch, (size_t)pitch * height};
	float mul[3] = {mx, my, 1};
	uint16_t* r[3] = {0, 0, 0};
	size_t rp[3][3] = {};
	edt(data, dims, p, areacolor, mul, r, rp);
}

WN_EXPORT void DistanceTransform2Drefs_f32(float* data, int width, int height, int pitch, float areacolor, float mx, float my,
                                            uint16_t* refX, int pitchRefX, uint16_t* refY, int pitchRefY) {
	int dims[3] = {width, height, 1};
	size_t p[3] = {4, (size_t)pitch, (size_t)pitch * height};
	float mul[3] = {mx, my, 1};
	uint16_t* r[3] = {refX, refY, 0};
	size_t rp[3][3] = {{2, (size_t)pitchRefX, (size_t)pitchRefX * height}, {2, (size_t)pitchRefY, (size_t)pitchRefY * height}, {}};
	edt(data, dims, p, areacolor, mul, r, rp);
}

WN_EXPORT void DistanceTransform3D_f32(float* data, int width, int height, int depth, int pitch1, int pitch2,
                                        float areacolor, float mx, float my, float mz) {
	int dims[3] = {width, height, depth};
	size_t p[3] = {4, (size_t)pitch1, (size_t)pitch2};
	float mul[3] = {mx, my, mz};
	uint16_t* r[3] = {0, 0, 0};
	size_t rp[3][3] = {};
	edt(data, dims, p, areacolor, mul, r, rp);
}

WN_EXPORT void DistanceTransform3Drefs_f32(float* data, int width, int height, int depth, int pitch1, int pitch2,
                                            float areacolor, float mx, float my, float mz,
                                            uint16_t* refX, int px1, int px2, uint16_t* refY, int py1, int py2,
                                            uint16_t* refZ, int pz1, int pz2) {
	int dims[3] = {width, height, depth};
	size_t p[3] = {4, (size_t)pitch1, (size_t)pitch2};
	float mul[3] = {mx, my, mz};
	uint16_t* r[3] = {refX, refY, refZ};
	size_t rp[3][3] = {{2, (size_t)px1, (size_t)px2}, {2, (size_t)py1, (size_t)py2}, {2, (size_t)pz1, (size_t)pz2}};
	edt(data, dims, p, areacolor, mul, r, rp);
}
