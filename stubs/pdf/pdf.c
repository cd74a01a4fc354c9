/* Stand-in for pdf.dll (the PDF document writer the export commands call), built as libpdf.so.
   A document is a list of pages, each sized in centimetres, with a producer and a title. Saving
   writes it as a PDF file: one empty page per page added, the producer and title in the document
   information. Text arrives as UTF-16 (LPWStr); titles are written as UTF-16BE PDF strings and the
   file name is converted to UTF-8. Saving returns 0, or 1 when the file cannot be written. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
	int pages;
	double *width, *height;   /* in points */
	uint16_t *producer, *title;
} Pdf;

static size_t wlen(const uint16_t *s)
{
	size_t n = 0;
	while (s && s[n])
		n++;
	return n;
}

static uint16_t *wdup(const uint16_t *s)
{
	size_t n = wlen(s);
	uint16_t *d = malloc((n + 1) * sizeof *d);
	if (d) {
		memcpy(d, s, n * sizeof *d);
		d[n] = 0;
	}
	return d;
}

static int add_page(Pdf *pdf, double width_cm, double height_cm)
{
	double *w = realloc(pdf->width, (pdf->pages + 1) * sizeof *w);
	double *h;
	if (!w)
		return 0;
	pdf->width = w;
	h = realloc(pdf->height, (pdf->pages + 1) * sizeof *h);
	if (!h)
		return 0;
	pdf->height = h;
	pdf->width[pdf->pages] = width_cm / 2.54 * 72.0;
	pdf->height[pdf->pages] = height_cm / 2.54 * 72.0;
	pdf->pages++;
	return 1;
}

void *FTPDFcreatePDF(int dpi, double width_cm, double height_cm)
{
	Pdf *pdf = calloc(1, sizeof *pdf);
	(void)dpi;
	if (pdf && !add_page(pdf, width_cm, height_cm)) {
		free(pdf);
		pdf = NULL;
	}
	return pdf;
}

void *FTPDFnewPage(void *handle, int dpi, double width_cm, double height_cm)
{
	(void)dpi;
	if (!handle)
		return FTPDFcreatePDF(dpi, width_cm, height_cm);
	add_page(handle, width_cm, height_cm);
	return handle;
}

void FTPDFdeletePDF(void *handle)
{
	Pdf *pdf = handle;
	if (!pdf)
		return;
	free(pdf->width);
	free(pdf->height);
	free(pdf->producer);
	free(pdf->title);
	free(pdf);
}

void FTPDFsetProducer(void *handle, const uint16_t *text)
{
	Pdf *pdf = handle;
	if (!pdf)
		return;
	free(pdf->producer);
	pdf->producer = wdup(text);
}

void FTPDFsetTitle(void *handle, const uint16_t *text)
{
	Pdf *pdf = handle;
	if (!pdf)
		return;
	free(pdf->title);
	pdf->title = wdup(text);
}

/* UTF-16 to UTF-8, for the file name. */
static char *utf8(const uint16_t *s)
{
	size_t n = wlen(s), i, o = 0;
	char *d = malloc(n * 3 + 1);
	if (!d)
		return NULL;
	for (i = 0; i < n; i++) {
		uint32_t c = s[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000) {
			c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00);
			i++;
		}
		if (c < 0x80)
			d[o++] = (char)c;
		else if (c < 0x800) {
			d[o++] = (char)(0xC0 | c >> 6);
			d[o++] = (char)(0x80 | (c & 0x3F));
		} else if (c < 0x10000) {
			d[o++] = (char)(0xE0 | c >> 12);
			d[o++] = (char)(0x80 | (c >> 6 & 0x3F));
			d[o++] = (char)(0x80 | (c & 0x3F));
		} else {
			d[o++] = (char)(0xF0 | c >> 18);
			d[o++] = (char)(0x80 | (c >> 12 & 0x3F));
			d[o++] = (char)(0x80 | (c >> 6 & 0x3F));
			d[o++] = (char)(0x80 | (c & 0x3F));
		}
	}
	d[o] = 0;
	return d;
}

/* A text string as <FEFF...> (UTF-16BE with byte order mark). */
static void put_text(FILE *f, const char *key, const uint16_t *s)
{
	size_t i, n = wlen(s);
	if (!s)
		return;
	fprintf(f, " /%s <FEFF", key);
	for (i = 0; i < n; i++)
		fprintf(f, "%04X", s[i]);
	fputs(">", f);
}

int FTPDFsavePDF(void *handle, const uint16_t *filename, int32_t open_pdf)
{
	Pdf *pdf = handle;
	char *name;
	FILE *f;
	long *offset;
	int objects, i, ok;
	(void)open_pdf;
	if (!pdf || !filename)
		return 1;
	name = utf8(filename);
	f = name ? fopen(name, "wb") : NULL;
	free(name);
	if (!f)
		return 1;
	/* 1 catalog, 2 page tree, 3 information, then per page: the page and its empty contents */
	objects = 3 + 2 * pdf->pages;
	offset = calloc(objects + 1, sizeof *offset);
	if (!offset) {
		fclose(f);
		return 1;
	}
	fputs("%PDF-1.4\n", f);
	offset[1] = ftell(f);
	fputs("1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n", f);
	offset[2] = ftell(f);
	fputs("2 0 obj << /Type /Pages /Kids [", f);
	for (i = 0; i < pdf->pages; i++)
		fprintf(f, " %d 0 R", 4 + 2 * i);
	fprintf(f, " ] /Count %d >> endobj\n", pdf->pages);
	offset[3] = ftell(f);
	fputs("3 0 obj <<", f);
	put_text(f, "Producer", pdf->producer);
	put_text(f, "Title", pdf->title);
	fputs(" >> endobj\n", f);
	for (i = 0; i < pdf->pages; i++) {
		offset[4 + 2 * i] = ftell(f);
		fprintf(f, "%d 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 %.2f %.2f] /Contents %d 0 R >> endobj\n",
			4 + 2 * i, pdf->width[i], pdf->height[i], 5 + 2 * i);
		offset[5 + 2 * i] = ftell(f);
		fprintf(f, "%d 0 obj << /Length 0 >> stream\n\nendstream endobj\n", 5 + 2 * i);
	}
	{
		long xref = ftell(f);
		fprintf(f, "xref\n0 %d\n0000000000 65535 f \n", objects + 1);
		for (i = 1; i <= objects; i++)
			fprintf(f, "%010ld 00000 n \n", offset[i]);
		fprintf(f, "trailer << /Size %d /Root 1 0 R /Info 3 0 R >>\nstartxref\n%ld\n%%%%EOF\n", objects + 1, xref);
	}
	free(offset);
	ok = !ferror(f);
	if (fclose(f) != 0)
		ok = 0;
	return ok ? 0 : 1;
}
