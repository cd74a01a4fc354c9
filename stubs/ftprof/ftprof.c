/* Stand-in for ftprof.dll (native text-box transform SRTP), built as libftprof.so. SRTP fits a
   symbol box (x, y, w, h; scaled by scaleX/scaleY about its centre, rotated by rot degrees) to the
   text rectangle measured for it (tx, ty, tw, th). The edge chosen by adjh/adjv (-1 left/top,
   0 centre, 1 right/bottom) stays where it is on the sheet, and the box takes the text's size.
   Rotation turns (x, y) by rot degrees as FTObject._f26ca_ does. The text is measured at the
   box's own origin, so only its size (tw, th) enters; tx and ty are part of the signature. */

typedef struct { double x, y, w, h; } RectangleD;

#include <math.h>

static void rotate(double rot, double x, double y, double *rx, double *ry)
{
	double a = rot * M_PI / 180.0;
	*rx = x * cos(a) + y * sin(a);
	*ry = -x * sin(a) + y * cos(a);
}

RectangleD SRTP(double x, double y, double w, double h, double scaleX, double scaleY, double rot,
                double tx, double ty, double tw, double th, int adjh, int adjv)
{
	RectangleD r;
	double ax, ay, bx, by, cx, cy;
	/* the anchor of the old box, from its centre, and where it lies on the sheet */
	rotate(rot, adjh * w / 2 * scaleX, adjv * h / 2 * scaleY, &ax, &ay);
	ax += x + w / 2;
	ay += y + h / 2;
	/* the same anchor of the text box, from the text box's centre */
	rotate(rot, adjh * tw / 2 * scaleX, adjv * th / 2 * scaleY, &bx, &by);
	cx = ax - bx;
	cy = ay - by;
	r.x = cx - tw / 2;
	r.y = cy - th / 2;
	r.w = tw;
	r.h = th;
	return r;
}
