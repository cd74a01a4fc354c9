/* Stand-in for pdf.dll (the PDF document writer the export commands call), built as libpdf.so.
   A document is a list of pages, each sized in centimetres at the resolution the export draws at,
   with a producer and a title. Each page holds a white canvas of that size in pixels (32-bit BGRA
   rows, top down), on which GalriVia's picture recorder (_c14b_) plays back what the program draws
   while the document is open. Saving writes the document as a PDF file: each page shows its canvas
   as an RGB image (run-length encoded), the producer and title go in the document information.
   Text arrives as UTF-16 (LPWStr); titles are written as UTF-16BE PDF strings and the file name is
   converted to UTF-8. Saving returns 0, or 1 when the file cannot be written. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
	double width, height;   /* in points */
	int px_width, px_height;
	uint32_t *bits;
} Page;

typedef struct {
	int pages;
	Page *page;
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

static int add_page(Pdf *pdf, int dpi, double width_cm, double height_cm)
{
	Page *p = realloc(pdf->page, (pdf->pages + 1) * sizeof *p), *page;
	size_t n;
	if (!p)
		return 0;
	pdf->page = p;
	page = &p[pdf->pages];
	page->width = width_cm / 2.54 * 72.0;
	page->height = height_cm / 2.54 * 72.0;
	page->px_width = (int)(width_cm / 2.54 * dpi + 0.5);
	page->px_height = (int)(height_cm / 2.54 * dpi + 0.5);
	if (page->px_width < 1 || page->px_height < 1)
		page->px_width = page->px_height = 1;
	n = (size_t)page->px_width * page->px_height;
	page->bits = malloc(n * sizeof *page->bits);
	if (!page->bits)
		return 0;
	memset(page->bits, 0xFF, n * sizeof *page->bits);   /* white, opaque */
	pdf->pages++;
	return 1;
}

void *FTPDFcreatePDF(int dpi, double width_cm, double height_cm)
{
	Pdf *pdf = calloc(1, sizeof *pdf);
	if (pdf && !add_page(pdf, dpi, width_cm, height_cm)) {
		free(pdf->page);
		free(pdf);
		pdf = NULL;
	}
	return pdf;
}

void *FTPDFnewPage(void *handle, int dpi, double width_cm, double height_cm)
{
	if (!handle)
		return FTPDFcreatePDF(dpi, width_cm, height_cm);
	add_page(handle, dpi, width_cm, height_cm);
	return handle;
}

/* The canvas of the last page: its pixels (32-bit BGRA, rows of width * 4 bytes, top down) and
   size; NULL without a document. */
void *FTPDFgetPageBits(void *handle, int32_t *width, int32_t *height)
{
	Pdf *pdf = handle;
	Page *page;
	if (!pdf || pdf->pages < 1)
		return NULL;
	page = &pdf->page[pdf->pages - 1];
	*width = page->px_width;
	*height = page->px_height;
	return page->bits;
}

void FTPDFdeletePDF(void *handle)
{
	Pdf *pdf = handle;
	int i;
	if (!pdf)
		return;
	for (i = 0; i < pdf->pages; i++)
		free(pdf->page[i].bits);
	free(pdf->page);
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

/* A page's canvas as an image object: RGB, 8 bits, run-length encoded (PDF RunLengthDecode:
   a length byte n < 128 copies the next n + 1 bytes, n > 128 repeats the next byte 257 - n
   times, 128 ends the data). */
static void put_image(FILE *f, int object, const Page *page)
{
	size_t n = (size_t)page->px_width * page->px_height * 3, i = 0, start, length;
	unsigned char *rgb = malloc(n), *rle = malloc(n + n / 128 + 2);
	size_t o = 0, p;
	if (!rgb || !rle) {
		free(rgb);
		free(rle);
		fprintf(f, "%d 0 obj << /Type /XObject /Subtype /Image /Width 1 /Height 1 /ColorSpace /DeviceRGB /BitsPerComponent 8 /Length 3 >> stream\n\377\377\377\nendstream endobj\n", object);
		return;
	}
	for (p = 0; p < n / 3; p++) {
		uint32_t c = page->bits[p];
		rgb[3 * p] = (unsigned char)(c >> 16);
		rgb[3 * p + 1] = (unsigned char)(c >> 8);
		rgb[3 * p + 2] = (unsigned char)c;
	}
	while (i < n) {
		length = 1;
		while (i + length < n && length < 128 && rgb[i + length] == rgb[i])
			length++;
		if (length > 1) {
			rle[o++] = (unsigned char)(257 - length);
			rle[o++] = rgb[i];
			i += length;
			continue;
		}
		start = i;
		while (i < n && i - start < 128 && !(i + 1 < n && rgb[i + 1] == rgb[i]))
			i++;
		if (i == start)
			i++;
		rle[o++] = (unsigned char)(i - start - 1);
		memcpy(rle + o, rgb + start, i - start);
		o += i - start;
	}
	rle[o++] = 128;
	fprintf(f, "%d 0 obj << /Type /XObject /Subtype /Image /Width %d /Height %d /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /RunLengthDecode /Length %lu >> stream\n",
		object, page->px_width, page->px_height, (unsigned long)o);
	fwrite(rle, 1, o, f);
	fputs("\nendstream endobj\n", f);
	free(rgb);
	free(rle);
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
	/* 1 catalog, 2 page tree, 3 information, then per page: the page, its contents, its image */
	objects = 3 + 3 * pdf->pages;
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
		fprintf(f, " %d 0 R", 4 + 3 * i);
	fprintf(f, " ] /Count %d >> endobj\n", pdf->pages);
	offset[3] = ftell(f);
	fputs("3 0 obj <<", f);
	put_text(f, "Producer", pdf->producer);
	put_text(f, "Title", pdf->title);
	fputs(" >> endobj\n", f);
	for (i = 0; i < pdf->pages; i++) {
		Page *page = &pdf->page[i];
		char content[128];
		int n = 4 + 3 * i;
		snprintf(content, sizeof content, "q %.2f 0 0 %.2f 0 0 cm /Im0 Do Q\n", page->width, page->height);
		offset[n] = ftell(f);
		fprintf(f, "%d 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 %.2f %.2f] /Resources << /XObject << /Im0 %d 0 R >> >> /Contents %d 0 R >> endobj\n",
			n, page->width, page->height, n + 2, n + 1);
		offset[n + 1] = ftell(f);
		fprintf(f, "%d 0 obj << /Length %d >> stream\n%sendstream endobj\n", n + 1, (int)strlen(content), content);
		offset[n + 2] = ftell(f);
		put_image(f, n + 2, page);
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
