// Narrow native shim for Welsario.Codecs: the calls the codec classes make into DCMTK's dcmjpeg
// (IJG 8/12/16 bit JPEG), OpenJPEG 2 and libgsm, as plain C functions for P/Invoke.
// Built by Welsario.Codecs.csproj (target BuildNativeCodecs) into libWelsarioCodecs.so.
#include <cstdlib>
#include <cstring>
#include <dcmtk/config/osconfig.h>
#include <dcmtk/dcmjpeg/djcparam.h>
#include <dcmtk/dcmjpeg/djeijg8.h>
#include <dcmtk/dcmjpeg/djeijg12.h>
#include <dcmtk/dcmjpeg/djeijg16.h>
#include <dcmtk/dcmjpeg/djdijg8.h>
#include <dcmtk/dcmjpeg/djdijg12.h>
#include <dcmtk/dcmjpeg/djdijg16.h>
#include <openjpeg-2.5/openjpeg.h>
extern "C" {
#include <gsm.h>
}

#define WC_API extern "C" __attribute__((visibility("default")))

static void set_error(char *err, int errLen, const char *msg)
{
	if (err && errLen > 0) {
		strncpy(err, msg ? msg : "", errLen - 1);
		err[errLen - 1] = 0;
	}
}

WC_API void wc_free(void *p) { free(p); }

// ---- JPEG (DCMTK dcmjpeg) ----

static DJCodecParameter *codec_parameter(int trueLossless)
{
	return new DJCodecParameter(ECC_lossyYCbCr, EDC_never, EUC_never, EPC_colorByPixel,
		OFFalse, OFFalse, OFFalse, OFFalse, 0, 0, 0, OFTrue, ESS_444, OFFalse, OFFalse,
		0, 0, 0.0, 0.0, 0, 0, 0, 0, OFTrue, OFFalse, OFFalse, OFFalse, trueLossless ? OFTrue : OFFalse);
}

// bits: 8, 12 or 16 (16 only with mode EJM_lossless). The result is malloc'ed; free with wc_free.
WC_API int wc_jpeg_encode(const void *pixels, int columns, int rows, int samples, int bits,
	int interpretation, int mode, int quality, int prediction, int ptrans,
	unsigned char **out, unsigned int *outLen, char *err, int errLen)
{
	DJCodecParameter *cp = codec_parameter(1);
	DJEncoder *enc;
	EJ_Mode m = (EJ_Mode)mode;
	if (bits <= 8)
		enc = m == EJM_lossless ? new DJCompressIJG8Bit(*cp, m, prediction, ptrans) : new DJCompressIJG8Bit(*cp, m, (Uint8)quality);
	else if (bits <= 12)
		enc = m == EJM_lossless ? new DJCompressIJG12Bit(*cp, m, prediction, ptrans) : new DJCompressIJG12Bit(*cp, m, (Uint8)quality);
	else
		enc = new DJCompressIJG16Bit(*cp, EJM_lossless, prediction, ptrans);
	Uint8 *to = NULL;
	Uint32 length = 0;
	OFCondition cond;
	if (bits <= 8)
		cond = enc->encode((Uint16)columns, (Uint16)rows, (EP_Interpretation)interpretation, (Uint16)samples, (Uint8 *)pixels, to, length);
	else
		cond = enc->encode((Uint16)columns, (Uint16)rows, (EP_Interpretation)interpretation, (Uint16)samples, (Uint16 *)pixels, to, length);
	delete enc;
	delete cp;
	if (cond.bad()) {
		set_error(err, errLen, cond.text());
		delete[] to;
		return -1;
	}
	// DCMTK allocates with new[]; hand on a malloc'ed copy so one wc_free releases it.
	*out = (unsigned char *)malloc(length);
	memcpy(*out, to, length);
	*outLen = length;
	delete[] to;
	return 0;
}

// Reads the frame header: the JPEG colour space as libjpeg guesses it (J_COLOR_SPACE numbering:
// 0 unknown, 1 gray, 2 RGB, 3 YCbCr, 4 CMYK, 5 YCCK), sample precision, size, component count.
WC_API int wc_jpeg_info(const unsigned char *d, unsigned int len, int *width, int *height,
	int *bits, int *components, int *colorSpace, int *lossless)
{
	int jfif = 0, adobe = 0, transform = 0, found = 0;
	int ids[4] = {0, 0, 0, 0};
	unsigned int i = 2;
	if (len < 4 || d[0] != 0xFF || d[1] != 0xD8)
		return -1;
	while (i + 4 <= len) {
		if (d[i] != 0xFF) { i++; continue; }
		unsigned char mk = d[i + 1];
		if (mk == 0xFF) { i++; continue; }
		if (mk == 0xD8 || mk == 0x01 || (mk >= 0xD0 && mk <= 0xD7)) { i += 2; continue; }
		if (mk == 0xD9 || mk == 0xDA) break;
		unsigned int seg = (d[i + 2] << 8) | d[i + 3];
		const unsigned char *p = d + i + 4;
		if (i + 2 + seg > len) break;
		if (mk == 0xE0 && seg >= 7 && memcmp(p, "JFIF", 5) == 0) jfif = 1;
		if (mk == 0xEE && seg >= 14 && memcmp(p, "Adobe", 5) == 0) { adobe = 1; transform = p[11]; }
		if (mk >= 0xC0 && mk <= 0xCF && mk != 0xC4 && mk != 0xC8 && mk != 0xCC) {
			*bits = p[0];
			*height = (p[1] << 8) | p[2];
			*width = (p[3] << 8) | p[4];
			*components = p[5];
			*lossless = (mk == 0xC3 || mk == 0xC7 || mk == 0xCB || mk == 0xCF) ? 1 : 0;
			for (int c = 0; c < p[5] && c < 4; c++) ids[c] = p[6 + 3 * c];
			found = 1;
		}
		i += 2 + seg;
	}
	if (!found) return -1;
	switch (*components) {
	case 1: *colorSpace = 1; break;
	case 3:
		if (jfif) *colorSpace = 3;
		else if (adobe) *colorSpace = transform == 0 ? 2 : 3;
		else if (ids[0] == 'R' && ids[1] == 'G' && ids[2] == 'B') *colorSpace = 2;
		else *colorSpace = 3;
		break;
	case 4:
		*colorSpace = adobe && transform == 2 ? 5 : 4;
		break;
	default: *colorSpace = 0; break;
	}
	return 0;
}

// Decodes one frame into out (samples interleaved, 1 byte per sample up to 8 bits, else 2),
// with no colour conversion.
WC_API int wc_jpeg_decode(const unsigned char *data, unsigned int len, void *out, unsigned int outLen,
	int bits, int isYBR, char *err, int errLen)
{
	DJCodecParameter *cp = codec_parameter(1);
	DJDecoder *dec;
	if (bits <= 8) dec = new DJDecompressIJG8Bit(*cp, isYBR ? OFTrue : OFFalse);
	else if (bits <= 12) dec = new DJDecompressIJG12Bit(*cp, isYBR ? OFTrue : OFFalse);
	else dec = new DJDecompressIJG16Bit(*cp, isYBR ? OFTrue : OFFalse);
	OFCondition cond = dec->init();
	if (cond.good())
		cond = dec->decode((Uint8 *)data, len, (Uint8 *)out, outLen, OFFalse);
	delete dec;
	delete cp;
	if (cond.bad()) {
		set_error(err, errLen, cond.text());
		return -1;
	}
	return 0;
}

// ---- JPEG 2000 (OpenJPEG 2) ----

struct mem_stream { const unsigned char *data; OPJ_SIZE_T len, pos; unsigned char *wdata; OPJ_SIZE_T cap; };

static OPJ_SIZE_T ms_read(void *buf, OPJ_SIZE_T n, void *ud)
{
	mem_stream *s = (mem_stream *)ud;
	if (s->pos >= s->len) return (OPJ_SIZE_T)-1;
	if (n > s->len - s->pos) n = s->len - s->pos;
	memcpy(buf, s->data + s->pos, n);
	s->pos += n;
	return n;
}

static OPJ_SIZE_T ms_write(void *buf, OPJ_SIZE_T n, void *ud)
{
	mem_stream *s = (mem_stream *)ud;
	if (s->pos + n > s->cap) {
		OPJ_SIZE_T cap = (s->pos + n) * 2;
		s->wdata = (unsigned char *)realloc(s->wdata, cap);
		s->cap = cap;
	}
	memcpy(s->wdata + s->pos, buf, n);
	s->pos += n;
	if (s->pos > s->len) s->len = s->pos;
	return n;
}

static OPJ_OFF_T ms_skip(OPJ_OFF_T n, void *ud)
{
	mem_stream *s = (mem_stream *)ud;
	if (n < 0 && (OPJ_SIZE_T)(-n) > s->pos) n = -(OPJ_OFF_T)s->pos;
	if (s->wdata == NULL && n > 0 && s->pos + n > s->len) n = s->len - s->pos;
	s->pos += n;
	return n;
}

static OPJ_BOOL ms_seek(OPJ_OFF_T n, void *ud)
{
	mem_stream *s = (mem_stream *)ud;
	if (n < 0 || (s->wdata == NULL && (OPJ_SIZE_T)n > s->len)) return OPJ_FALSE;
	s->pos = n;
	return OPJ_TRUE;
}

typedef void (*wc_message)(const char *msg, void *client);
struct wc_callbacks { wc_message error, warning, info; void *client; };
static void cb_error(const char *m, void *c) { wc_callbacks *cb = (wc_callbacks *)c; if (cb && cb->error) cb->error(m, cb->client); }
static void cb_warning(const char *m, void *c) { wc_callbacks *cb = (wc_callbacks *)c; if (cb && cb->warning) cb->warning(m, cb->client); }
static void cb_info(const char *m, void *c) { wc_callbacks *cb = (wc_callbacks *)c; if (cb && cb->info) cb->info(m, cb->client); }

// Returns the decoded opj_image_t (free with opj_image_destroy) or NULL. headerOnly reads the
// header alone.
WC_API opj_image_t *wc_j2k_decode(const unsigned char *data, unsigned int len, int format, int headerOnly,
	wc_message error, wc_message warning, wc_message info, void *client)
{
	wc_callbacks cb = { error, warning, info, client };
	mem_stream s = { data, len, 0, NULL, 0 };
	opj_codec_t *codec = opj_create_decompress((OPJ_CODEC_FORMAT)format);
	if (!codec) return NULL;
	opj_set_error_handler(codec, cb_error, &cb);
	opj_set_warning_handler(codec, cb_warning, &cb);
	opj_set_info_handler(codec, cb_info, &cb);
	opj_dparameters_t params;
	opj_set_default_decoder_parameters(&params);
	opj_image_t *image = NULL;
	opj_stream_t *stream = opj_stream_create(OPJ_J2K_STREAM_CHUNK_SIZE, OPJ_TRUE);
	opj_stream_set_user_data(stream, &s, NULL);
	opj_stream_set_user_data_length(stream, len);
	opj_stream_set_read_function(stream, ms_read);
	opj_stream_set_skip_function(stream, ms_skip);
	opj_stream_set_seek_function(stream, ms_seek);
	bool ok = opj_setup_decoder(codec, &params) && opj_read_header(stream, codec, &image);
	if (ok && !headerOnly)
		ok = opj_decode(codec, stream, image) && opj_end_decompress(codec, stream);
	opj_stream_destroy(stream);
	opj_destroy_codec(codec);
	if (!ok && image) { opj_image_destroy(image); image = NULL; }
	return image;
}

WC_API void wc_j2k_image_destroy(opj_image_t *image) { opj_image_destroy(image); }

// Size and sample layout of a decoded image; -1 when the components differ in size or precision.
WC_API int wc_j2k_image_info(opj_image_t *image, int *width, int *height, int *components, int *precision, int *sgnd, int *colorSpace)
{
	if (!image || image->numcomps == 0) return -1;
	opj_image_comp_t *c0 = &image->comps[0];
	for (OPJ_UINT32 i = 1; i < image->numcomps; i++)
		if (image->comps[i].w != c0->w || image->comps[i].h != c0->h || image->comps[i].prec != c0->prec)
			return -1;
	*width = c0->w; *height = c0->h; *components = image->numcomps;
	*precision = c0->prec; *sgnd = c0->sgnd; *colorSpace = image->color_space;
	return 0;
}

// Interleaves the components into out, 1 or 2 bytes per sample; reverse writes them last to first
// (RGB to BGR).
WC_API int wc_j2k_write(opj_image_t *image, void *out, int outLen, int bytesPerSample, int reverse)
{
	int n = image->numcomps, w = image->comps[0].w, h = image->comps[0].h;
	if ((long)w * h * n * bytesPerSample > outLen) return -1;
	for (int c = 0; c < n; c++) {
		const OPJ_INT32 *src = image->comps[c].data;
		int pos = reverse ? n - 1 - c : c;
		if (!src) return -1;
		if (bytesPerSample == 1) {
			unsigned char *dst = (unsigned char *)out + pos;
			for (long i = 0; i < (long)w * h; i++, dst += n) *dst = (unsigned char)src[i];
		} else {
			unsigned short *dst = (unsigned short *)out + pos;
			for (long i = 0; i < (long)w * h; i++, dst += n) *dst = (unsigned short)src[i];
		}
	}
	return 0;
}

// Encodes 8-bit samples, pixelBytes apart (reverse: stored last to first, BGR), to a J2K or JP2
// stream; rate 0 is lossless, else the compression ratio. The result is malloc'ed; free with wc_free.
WC_API int wc_j2k_encode(const unsigned char *pixels, int width, int height, int pitch, int pixelBytes,
	int components, int reverse, int colorSpace, int format, int rate, unsigned char **out, unsigned int *outLen)
{
	opj_image_cmptparm_t cmpt[4];
	memset(cmpt, 0, sizeof(cmpt));
	for (int c = 0; c < components; c++) {
		cmpt[c].dx = cmpt[c].dy = 1; cmpt[c].w = width; cmpt[c].h = height; cmpt[c].prec = 8;
	}
	opj_image_t *image = opj_image_create(components, cmpt, (OPJ_COLOR_SPACE)colorSpace);
	if (!image) return -1;
	image->x1 = width; image->y1 = height;
	for (int c = 0; c < components; c++) {
		int srcc = reverse ? components - 1 - c : c;
		for (int y = 0; y < height; y++)
			for (int x = 0; x < width; x++)
				image->comps[c].data[y * width + x] = pixels[y * pitch + x * pixelBytes + srcc];
	}
	opj_cparameters_t params;
	opj_set_default_encoder_parameters(&params);
	params.tcp_numlayers = 1;
	params.tcp_rates[0] = (float)rate;
	params.cp_disto_alloc = 1;
	params.tcp_mct = components >= 3 ? 1 : 0;
	// Each resolution level halves the image; small images get fewer levels.
	while (params.numresolution > 1 && (1 << (params.numresolution - 1)) > (width < height ? width : height))
		params.numresolution--;
	opj_codec_t *codec = opj_create_compress((OPJ_CODEC_FORMAT)format);
	mem_stream s = { NULL, 0, 0, NULL, 0 };
	opj_stream_t *stream = opj_stream_create(OPJ_J2K_STREAM_CHUNK_SIZE, OPJ_FALSE);
	opj_stream_set_user_data(stream, &s, NULL);
	opj_stream_set_write_function(stream, ms_write);
	opj_stream_set_skip_function(stream, ms_skip);
	opj_stream_set_seek_function(stream, ms_seek);
	bool ok = opj_setup_encoder(codec, &params, image) && opj_start_compress(codec, image, stream)
		&& opj_encode(codec, stream) && opj_end_compress(codec, stream);
	opj_stream_destroy(stream);
	opj_destroy_codec(codec);
	opj_image_destroy(image);
	if (!ok) { free(s.wdata); return -1; }
	*out = s.wdata;
	*outLen = (unsigned int)s.len;
	return 0;
}

// ---- GSM 06.10 (libgsm) ----

WC_API gsm wc_gsm_create(void) { return gsm_create(); }
WC_API void wc_gsm_destroy(gsm g) { gsm_destroy(g); }
WC_API void wc_gsm_encode(gsm g, short *samples, unsigned char *frame) { gsm_encode(g, samples, frame); }
WC_API int wc_gsm_decode(gsm g, unsigned char *frame, short *samples) { return gsm_decode(g, frame, samples); }
