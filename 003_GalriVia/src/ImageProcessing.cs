/*
 * Copies raw pixel bytes in and out of bitmaps and performs pixel-level conversions: outline
 * tracing, colour-depth reduction to indexed formats, greyscale averaging and single-colour
 * replacement. Most methods lock a bitmap, copy its rows through Marshal.Copy into a managed byte
 * array, work on that array using the locked stride, and write results into a freshly created
 * bitmap. CalcContour collects horizontal runs of non-white pixels and traces their endpoints into
 * polylines. It then adds uncovered run edges, merges polylines whose ends lie within one pixel,
 * and simplifies them. ReduceColorDepth shares static state with its helpers: a colour-to-index
 * cache, and a bit packer that carries partly filled bytes between SetPixelIndex calls.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace GalriVia
{
	public static class _c164_
    {
    	/// <summary>
    	/// Maps an ARGB value to the palette index chosen for it. It exists only during a
    	/// ReduceColorDepth call, which creates it before the pixel loop and nulls it afterwards,
    	/// so FindPaletteIndex must not run outside that call.
    	/// </summary>
    	static Hashtable paletteCache;

    	/// <summary>
    	/// Together with value this forms a bit accumulator for SetPixelIndex. Both must be zero at
    	/// the start of each row, which the end-of-row flush guarantees. Because they are static,
    	/// ReduceColorDepth calls must not overlap.
    	/// </summary>
    	static int bitPosition;	// current bit in value
    	static byte value = 0;

		/// <summary>
		/// Returns a copy of every locked byte of the bitmap in its own pixel format, row padding
		/// included, or null if locking or copying throws. The result's length is stride times
		/// height, not width times bytes per pixel.
		/// </summary>
		public static byte[] _f2cdb_(Bitmap srcImage)
		{
			try{
				// get the source image data
				int width = srcImage.Width;
				int height = srcImage.Height;
				BitmapData srcData = srcImage.LockBits(new Rectangle(0, 0, width, height),ImageLockMode.ReadOnly, srcImage.PixelFormat);

				IntPtr srcPtr = srcData.Scan0;
				int stride = srcData.Stride;
				int bytes  = stride * height;
				byte[] pixels = new byte[bytes];
				Marshal.Copy(srcPtr, pixels, 0, bytes);

				srcImage.UnlockBits(srcData);

				return pixels;
			}catch{}
			return null;
		}

        /// <summary>
        /// Returns null when the length check fails or any step throws.
        /// </summary>
        public static Bitmap GetBitmap(byte[] data, int width, int height, PixelFormat pixel_format)
        {
            try 
            {
                // Accepts only an unpadded buffer whose bit count equals width*height*bits per
                // pixel. Stride padding from _f2cdb_ makes the lengths differ unless each
                // row is already a multiple of 4 bytes.
                if ((data.Length * 8) == width * height * SharedResources._f25b4_(pixel_format))
                {
                    Bitmap dstImg = new Bitmap(width, height, pixel_format);
                    BitmapData bmpData = dstImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, dstImg.PixelFormat);
                    IntPtr dstPtr = bmpData.Scan0;
                    Marshal.Copy(data, 0, dstPtr, data.Length);
                    dstImg.UnlockBits(bmpData);

                    return dstImg;
                }
            }
            catch
            { }

            return null;
        }

        /// <summary>
        /// Returns outline polylines for the non-white pixels of the image, plus the dark runs of
        /// every eighth row as two-point segments. Returns null for a null image or when fewer than
        /// two runs are found.
        /// </summary>
        public static Point[][] CalcContour(Bitmap srcImage)
	    {
			if (srcImage == null)
				return null;

			ArrayList lines = new ArrayList();
			ArrayList polylines = new ArrayList();
			int width = srcImage.Width;
			int height = srcImage.Height;

		    BitmapData srcData = srcImage.LockBits(new Rectangle(0, 0, width, height),
			    ImageLockMode.ReadOnly, srcImage.PixelFormat);

		    IntPtr srcPtr = srcData.Scan0;
		    int stride = srcData.Stride;
		    int bytes  = stride * height;
		    byte[] pixels = new byte[bytes];
		    Marshal.Copy(srcPtr, pixels, 0, bytes);

		    srcImage.UnlockBits(srcData);

		    int[] lineCounts = new int[height];
		    for (int i = 0; i < height; i++)
		    {
			    Point pts = new Point(0, i);
			    Color ca = Color.White;
			    for (int j = 0; j < width; j++)
			    {
				    // Pixels are read as 3-byte triples in blue, green, red order, so the image is
				    // expected in 24 bpp and red sits at offset 2.
				    int wk = i * stride + j * 3;
				    byte r = pixels[wk + 2];
				    byte g = pixels[wk + 1];
				    byte b = pixels[wk ];
				    Color cb = Color.FromArgb(r, g, b);
				    // A run starts at the first non-white pixel after a white one and is closed by
				    // the next white pixel, which becomes p2, so p2 is exclusive: row W D D W
				    // gives Line((1,i),(3,i)). Because ca starts as white, a run may begin at
				    // column 0, but a run touching the right edge is never closed and is dropped.
				    if (cb.ToArgb() != Color.White.ToArgb())
				    {
					    if (ca.ToArgb() == Color.White.ToArgb())
						    pts = new Point(j, i);
				    }
				    else if (ca.ToArgb() != Color.White.ToArgb())
				    {
					    Line ln = new Line(pts, new Point(j, i));
					    lines.Add(ln);
					    lineCounts[i]++;
				    }
				    ca = cb;
			    }
		    }
		    int i_max = lines.Count;
		    // With fewer than two runs no outline is built and null is returned.
		    if (lines.Count < 2){
			    return null;
		    }

		    // Groups the runs by row. Since lines was filled row by row, left to right, each row's
		    // array keeps that order and its length equals lineCounts for the row.
		    Line[][] hatchLines = new Line[height][];
		    for (int i = 0; i < height; i++) {
			    hatchLines[i] = new Line[lineCounts[i]];
			    int count = 0; foreach (Line it in lines) {
				    Point pt = it.p1;
				    if(pt.Y == i){
					    hatchLines[i][count++] = it;
				    }
			    }
		    }

		    PointSet visited = new PointSet(height, width);

		    ArrayList poly = new ArrayList();

		    bool left = true;
		    int lineIndex = 0;
		    // Tracing starts at the first run, seeding the polyline with its right then left
		    // endpoint and marking only the left one visited.
		    Line cur_line = (Line)lines[0];

		    Point curr = cur_line.p1;
		    visited.Add(curr);

		    poly.Add(((Line)lines[0]).p2);
		    poly.Add(curr);

		    while (true) {
			    // A negative lineIndex means the last polyline ended. The search picks the first
			    // run with an unvisited left or right endpoint, preferring the left one, and
			    // starts a new polyline there; if none is left, every endpoint has been visited
			    // and the loop ends.
			    if (lineIndex < 0) {
			        int i;
			        for(i = 0; i < i_max; i++) {
				        if (!visited.ContainsKey(((Line)lines[i]).p1)) {
					        lineIndex = i;
					        cur_line = (Line)lines[i];
					        curr = cur_line.p1;
					        left = true;
					        visited.ContainsKey(((Line)lines[i]).p2);
					        poly.Add(cur_line.p1);
					        visited.Add(curr);
					        break;
				        }
				        if (!visited.ContainsKey(((Line)lines[i]).p2)) {
					        lineIndex = i;
					        cur_line = (Line)lines[i];
					        curr = cur_line.p2;
					        left = false;
					        visited.ContainsKey(((Line)lines[i]).p1);
					        poly.Add(cur_line.p2);
					        visited.Add(curr);
					        break;
				        }
			        }
			        if (lineIndex < 0) {
				        if(poly.Count <= 1){
					        break;
				        }
				        else{
					        polylines.Add(poly);
					        break;
				        }
			        }
		        }

		        // Continues on the same side with a horizontal reach under 8 pixels; failing that,
		        // it switches sides and tries a reach under 4. If both fail, the polyline is
		        // stored when it has at least two points and a new one is started. Only the sign
		        // of lineIndex is read in this loop.
		        if (!FindNextPoint(hatchLines, 8, i_max, visited, poly,
			        left, ref lineIndex, ref cur_line, ref curr)){
			        left = !left;
			        if (!FindNextPoint(hatchLines, 4, i_max, visited, poly,
				        left, ref lineIndex, ref cur_line, ref curr)) {
				        lineIndex = -1;
				        if(poly.Count > 1){
					        polylines.Add(poly);
				        }
				        poly = new ArrayList();
			        }
		        }
	        }

		    // For each run, adds the stretches not covered by a run on the row above (-1) and
		    // below (+1), attaching them to the traced polylines.
		    for (int i = 0; i < i_max; i++) {
			    Line line = (Line)lines[i];
			    AddSegment(lines, i_max, -1, line, polylines);
			    AddSegment(lines, i_max, 1, line, polylines);
		    }
		    // Each successful call merges two polylines and removes one, so the count drops every
		    // round and the loop stops when no pair has ends within one pixel.
		    while (ConnectPolylines(polylines))	// connect some parts:
		    {
		    }

		    ArrayList polyline_list = new ArrayList();
		    foreach (ArrayList points in polylines) {
			    ArrayList simplified = SimplifyPolyline(points);
			    if (simplified.Count > 1) {
				    polyline_list.Add(
					    (Point[]) simplified.ToArray(typeof(Point))
					    );
			    }
		    }

		    // Appends every run on rows 0, 8, 16 and so on as a separate two-point segment, from
		    // its first dark pixel to the white pixel after it; these are neither merged nor
		    // simplified.
		    foreach (Line line in lines) {
                Point start = line.p1;
                if ((start.Y % 8) == 0) {
                    Point[] segment = new Point[2];
                    segment[0] = line.p1;
                    segment[1] = line.p2;
                    polyline_list.Add(segment);
                }
		    }
		    return (Point[][]) polyline_list.ToArray(typeof(Point[]));
	    }

	    /// <summary>
	    /// Repeatedly thins the point list until a pass removes nothing, then drops middle points
	    /// of straight horizontal or vertical triples. A list of fewer than three points comes back
	    /// as an unchanged copy.
	    /// </summary>
	    private static ArrayList SimplifyPolyline(ArrayList points)
	    {
		    ArrayList list = points;
		    while (true) {
			    int max = points.Count;
			    list = new ArrayList();

			    int num2 = -1;
			    Point point = new Point(-1, -1);
			    // Points are taken in consecutive, non-overlapping triples, and point tracks the
			    // last point added so repeats are not added twice. The outer two points of a
			    // triple are kept; the middle one is dropped when it repeats the last point, when
			    // all three share an X, or when it is the integer midpoint of the outer two.
			    for(int i=0; i<max-2; i+=3) {
				    Point point2;
				    Point point3;
				    Point point4;
				    Point point5 = (Point)points[i];
				    if ((point != point5)) {
					    point = point5;
					    list.Add(point);
				    }

				    point3 = (Point)points[i+1];
				    point4 = (Point)points[i+2];
				    if (point != point3) {

					    if((point5.X != point3.X) || (point3.X != point4.X)){

						    if((point5.Y != point3.Y) || (point3.X != point4.Y)){

							    // Example: (0,0), (2,1), (4,2) gives midpoint (2,1), equal to the
							    // middle point, so the middle is dropped; with (0,0), (3,1), (4,2)
							    // it is kept.
							    point2 = new Point((point5.X + point4.X) / 2, (point5.Y + point4.Y) / 2);

							    if((point2.X != point3.X) || (point2.Y != point3.Y)){
								    point = point3;
								    list.Add(point);
							    }
						    }
					    }
				    }
				    if (point != point4){
					    point = point4;
					    list.Add(point);
				    }
				    num2 = i + 2;
			    }

			    // num2 is the index of the last point of the last triple, or -1 when there was
			    // none; the one or two points after it are copied as they are. Example: 7 points
			    // give triples at 0 and 3, num2 is 5, and point 6 is copied.
			    for (int j = num2 + 1; j < max; j++){
				    list.Add((Point)(points[j]));
			    }

			    // A pass never yields more points than it read, so the loop ends once a pass keeps
			    // the count.
			    if (list.Count == points.Count){
				    break;
			    }
			    points = list;
		    }

		    // Removes the middle of any three consecutive points on one horizontal or vertical
		    // line when it lies between the outer two; for example, (3,0), (3,4), (3,9) loses
		    // (3,4). Equal neighbours count as between, so such duplicates go too, and the scan
		    // restarts after each removal.
		    bool removed = true;
		    while (removed)
		    {
			    removed = false;
			    int count = list.Count;
			    for (int i = 0; i < (count - 2); i++) {
				    Point pt1 = (Point)list[i];
				    Point pt2 = (Point)list[i + 1];
				    Point pt3 = (Point)list[i + 2];
				    if (((pt1.X == pt2.X) && (pt2.X == pt3.X)) &&
					    (((pt1.Y >= pt2.Y) && (pt2.Y >= pt3.Y)) ||
					    ((pt1.Y <= pt2.Y) && (pt2.Y <= pt3.Y)))) {
					    list.RemoveAt(i + 1);
					    removed = true;
					    break;
				    }

				    if (((pt1.Y == pt2.Y) && (pt2.Y == pt3.Y)) &&
					    (((pt1.X >= pt2.X) && (pt2.X >= pt3.X)) ||
					    ((pt1.X <= pt2.X) && (pt2.X <= pt3.X)))) {
					    list.RemoveAt(i + 1);
					    removed = true;
					    break;
				    }
			    }
		    }

		    return list;

	    }

	    /// <summary>
	    /// Merges the first pair found whose ends lie within one pixel, reversing one polyline
	    /// where needed so points stay in path order. Another ending at this start gets this
	    /// appended; another starting at this start is reversed and then gets this appended;
	    /// another ending at this end is reversed and appended here; another starting at this end
	    /// is appended here. Returns false when no pair matches.
	    /// </summary>
	    private static bool ConnectPolylines(ArrayList polylines)
	    {
		    foreach (ArrayList polyline in polylines) {
			    Point pt3 = (Point)polyline[0];
			    ArrayList ps = FindByEnd(pt3, polylines, polyline);
			    if (ps!=null){
				    ps.AddRange(polyline);
				    // Returning straight after Remove leaves the foreach before the changed
				    // ArrayList is enumerated again, which would throw.
				    polylines.Remove(polyline);
				    return true;
			    }
			    ps = FindByStart(pt3, polylines, polyline);
			    if (ps!=null)	{
				    ps.Reverse();
				    ps.AddRange(polyline);
				    polylines.Remove(polyline);
				    return true;
			    }
			    Point pt4 = (Point)polyline[polyline.Count - 1];
			    ps = FindByEnd(pt4, polylines, polyline);
			    if (ps!=null){
				    ps.Reverse();
				    polyline.AddRange(ps);
				    polylines.Remove(ps);
				    return true;
			    }
			    ps = FindByStart(pt4, polylines, polyline);
			    if (ps!=null){
				    polyline.AddRange(ps);
				    polylines.Remove(ps);
				    return true;
			    }
		    }
		    return false;
	    }

	    /// <summary>
	    /// Returns the first polyline other than skip whose first point differs from p by at most 1
	    /// in both X and Y, or null; a null skip searches all. FindByEnd does the same with the
	    /// last point.
	    /// </summary>
	    private static ArrayList FindByStart(Point p, ArrayList polylines, ArrayList skip)
	    {
		    foreach (ArrayList list in polylines)	{
			    if (list != skip)	{
				    Point point = (Point)list[0];
				    if ((Math.Abs(point.X - p.X) < 2) &&
					    (Math.Abs(point.Y - p.Y) < 2))				{
					    return list;
				    }
			    }
		    }
		    return null;
	    }

	    private static ArrayList FindByEnd(Point p, ArrayList polylines, ArrayList skip)
	    {
		    foreach (ArrayList list in polylines)	{
			    if (list != skip)	{
				    Point point = (Point)list[list.Count - 1];
				    if((Math.Abs(point.X - p.X) < 2) &&
					    (Math.Abs(point.Y - p.Y) < 2))				{
					    return list;
				    }
			    }
		    }
		    return null;
	    }

	    /// <summary>
	    /// Computes the part of a run's span not covered by any run on the adjacent row given by
	    /// direction. If that part is wider than one pixel, it is linked as a segment onto
	    /// polylines whose start or end lies within one pixel of either end. A fully covered span
	    /// adds nothing, and a span with a covered middle is split, with each side handled
	    /// recursively.
	    /// </summary>
	    private static bool AddSegment(ArrayList lines, int i_max, int direction, Line line, ArrayList polylines)
	    {
		    int x1, x2, i;
		    Line line2, line3, line4;
		    Point p, q;
		    ArrayList list;

		    Point pt1 = line.p1;
		    x1 = pt1.X;
		    Point pt2 = line.p2;
		    x2 = pt2.X;

		    for (i = 0; i < i_max; i++)
		    {
			    line2 = (Line)lines[i];
			    Point pt3 = line.p1;
			    // Only runs on the row directly above or below take part. A partial overlap trims
			    // x2 to just left of the neighbour's start, or x1 to just right of its end: span
			    // 2..10 against a neighbour at 7..12 becomes 2..6.
			    if ((pt3.Y + direction) == line2.p1.Y) {
				    if (x1 >= line2.p1.X) {
					    if (x2 <= line2.p2.X) {
						    return false;
					    }
				    }
				    if ((x1 < line2.p1.X) && (x2 > line2.p1.X)) {
					    if (x2 <= line2.p2.X) {
						    Point pt4 = line2.p1;
						    x2 = pt4.X - 1;
					    }
				    }
				    if ((x2 > line2.p2.X) && (x1 < line2.p2.X)) {
					    if (x1 >= line2.p1.X) {
						    Point pt5 = line2.p2;
						    x1 = pt5.X + 1;
					    }
				    }
				    // A neighbour lying strictly inside the span splits it: span 0..20 with
				    // neighbour 5..9 recurses on 0..4 and 10..20, and this call adds nothing
				    // itself.
				    if (x1 < line2.p1.X) {
					    if (x2 > line2.p2.X) {
					        Point pt6 = line.p1;
					        Point pt7 = line2.p1;
						    line3 = new Line(new Point(x1, pt6.Y), new Point(pt7.X - 1, line.p2.Y));
						    AddSegment(lines, i_max, direction, line3, polylines);
					        Point pt8 = line2.p2;
						    line4 = new Line(new Point(pt8.X + 1, line.p1.Y), new Point(x2, line.p2.Y));
						    AddSegment(lines, i_max, direction, line4, polylines);
						    return true;
					    }
				    }
			    }
		    }

		    // The four checks are independent, so the segment p-q may be added to several
		    // polylines. Each adds p and q in an order chosen by comparing FTCompare._f2fec_
		    // results against the polyline's second-to-last or second point. list[Count-2] and
		    // list[1] exist because only polylines with at least two points are stored.
		    if ((x2 - x1) > 1) {
			    p = new Point(x1, line.p1.Y);
			    q = new Point(x2, line.p2.Y);

			    list = FindByEnd(p, polylines, null);
			    if ((list != null) && (FTCompare._f2fec_((Point)list[list.Count - 2], q) > FTCompare._f2fec_((Point)list[list.Count - 2], p))) {
				    list.Add(p);
				    list.Add(q);
			    }

			    list = FindByStart(p, polylines, null);
			    if ((list != null) && (FTCompare._f2fec_((Point)list[1], q) > FTCompare._f2fec_((Point)list[1], p))) {
				    list.Insert(0, p);
				    list.Insert(0, q);
			    }

			    list = FindByEnd(q, polylines, null);
			    if ((list != null) && (FTCompare._f2fec_((Point)list[list.Count - 2], p) > FTCompare._f2fec_((Point)list[list.Count - 2], q))) {
				    list.Add(q);
				    list.Add(p);
			    }

			    list = FindByStart(q, polylines, null);
			    if ((list != null) && (FTCompare._f2fec_((Point)list[1], p) > FTCompare._f2fec_((Point)list[1], q))) {
				    list.Insert(0, q);
				    list.Insert(0, p);
			    }

		    }
		    return false;
	    }

	    /// <summary>
	    /// Looks in the rows above, at and below currentPoint for a run whose left endpoint (or
	    /// right, when left is false) is unvisited and not currentPoint itself, and picks the
	    /// horizontally closest. If that distance is under threshold, the endpoint is appended to
	    /// poly, marked visited and made current, and true is returned; otherwise nothing changes.
	    /// </summary>
	    private static bool FindNextPoint(Line[][] hatch_line_list, int threshold, int i_max,
		    PointSet visited, ArrayList poly, bool left, ref int lineIndex, ref Line cur_line, ref Point currentPoint)
	    {
		    // Starting at 100 means candidates 100 or more pixels away are never chosen. Both
		    // callers' thresholds are far below 100, so the unset item and x are never used.
		    int minDistance = 100;
		    int item = 0;
		    int x = 0;

		    int firstRow = Math.Max(currentPoint.Y - 1, 0);
		    int lastRow = Math.Min(currentPoint.Y + 1, hatch_line_list.Length - 1);
		    for (int j = firstRow; j <= lastRow; j++) {
			    for (int i = 0; i < hatch_line_list[j].Length; i++) {
				    Line line = hatch_line_list[j][i];
				    if (left && !visited.ContainsKey(line.p1) ||
					    !left && !visited.ContainsKey(line.p2)) {
					    Point pt = left ? line.p1 : line.p2;
					    if (pt != currentPoint) {
						    int num4 = Math.Abs(pt.X - currentPoint.X);
						    if (num4 < minDistance) {
							    minDistance = num4;
							    item = i;
							    x = j;
							    // A distance of 0 or 1 stops only the scan of this row. Later rows
							    // are still searched, but can replace the choice only by being
							    // strictly closer.
							    if (num4 < 2) {
								    break;
							    }
						    }
					    }
				    }
			    }
		    }

		    // Example: from (10,5), a left endpoint at (16,6) is 6 away, so it is accepted with
		    // threshold 8 but not with 4.
		    if (minDistance < threshold) {
			    Line line2 = hatch_line_list[x][item];
			    Point pt2 = left ? line2.p1 : line2.p2;
			    poly.Add(currentPoint = pt2);
			    cur_line = line2;
			    visited.Add(pt2);
			    lineIndex = item;
			    return true;
		    }
		    return false;
	    }

	    /// <summary>
	    /// Returns a new bitmap at reduced depth, or null for null input. Only a 24 bpp source with
	    /// destDepth at most 8 is quantised: above 4 goes to 8 bpp, 2 to 4 goes to 4 bpp, and 1 or
	    /// less goes to 1 bpp. A destDepth of 16 gives RGB 555, and anything else a plain clone.
	    /// </summary>
	    public static Bitmap ReduceColorDepth(Bitmap srcImage, int destDepth)
	    {
		    if (srcImage == null)
			    return null;

		    // At 16 bit a 24 bpp picture becomes RGB 555 (libgdiplus keeps 24 bpp).
		    if (destDepth == 16 && srcImage.PixelFormat == PixelFormat.Format24bppRgb)
			    return srcImage.Clone(new Rectangle(0, 0, srcImage.Width, srcImage.Height), PixelFormat.Format16bppRgb555);

		    if (destDepth > 8 || srcImage.PixelFormat != PixelFormat.Format24bppRgb)
			    return (Bitmap)srcImage.Clone();


		    paletteCache = new Hashtable();

		    PixelFormat palettedFormat = PixelFormat.Format1bppIndexed;
		    if (destDepth > 4)
			    palettedFormat = PixelFormat.Format8bppIndexed;
		    else if (destDepth > 1)
			    palettedFormat = PixelFormat.Format4bppIndexed;


		    int width  = srcImage.Width;
		    int height = srcImage.Height;

		    Bitmap dstImg = new Bitmap(width, height, palettedFormat);
		    BitmapData dstData = dstImg.LockBits(new Rectangle(0, 0, width, height),ImageLockMode.ReadWrite,dstImg.PixelFormat);

		    IntPtr scan0 = dstData.Scan0;
		    IntPtr dstPtr = scan0;
		    ColorPalette pal = dstImg.Palette;

		    // The 1 bpp palette is checked so that dark pixels get whichever of indices 0 and 1
		    // holds black; the other index is used for light pixels.
		    byte blackIndex = (byte) ((pal.Entries[0].ToArgb() == Color.Black.ToArgb() ) ? 0 : 1);

		    int DstStride = dstData.Stride;
		    int dstBytes = DstStride * height;
		    byte[] dstValues = new byte[dstBytes];

		    BitmapData srcData = srcImage.LockBits(new Rectangle(0, 0, width, height),ImageLockMode.ReadOnly,srcImage.PixelFormat);
		    IntPtr srcPtr = srcData.Scan0;
		    int SrcStride = srcData.Stride;
		    int srcbytes  = SrcStride * height;
		    byte[] srcValues = new byte[srcbytes];
		    Marshal.Copy(srcPtr, srcValues, 0, srcbytes);

		    srcImage.UnlockBits(srcData);

		    for (int j = 0; j < height; j++)
		    {
			    for(int i = 0; i < width;  i++)
			    {
				    int wk = j * SrcStride + i * 3;
				    byte r = srcValues[wk + 2];
				    byte g = srcValues[wk + 1];
				    byte b = srcValues[wk ];
				    Color color = Color.FromArgb(r, g, b);
				    // At 1 bpp pixels are thresholded against white; at 4 and 8 bpp the nearest
				    // entry of the new bitmap's own palette is used.
				    byte p  = (destDepth <= 1) ?
					    ToMonochromeIndex(blackIndex, color) : FindPaletteIndex(pal, color);
				    // Pixels are packed left to right in each row, and each row ends with a flush,
				    // so every row starts at a byte boundary matching the stride.
				    SetPixelIndex(i, j, p, dstValues, DstStride, width, Image.GetPixelFormatSize(palettedFormat));
			    }
		    }

		    Marshal.Copy(dstValues, 0, dstPtr, dstValues.Length);
		    dstImg.UnlockBits(dstData);

		    paletteCache.Clear();
		    paletteCache = null;

		    return dstImg;
	    }

	    /// <summary>
	    /// Returns a 24 bpp copy with each pixel set to the integer mean of its three channels; for
	    /// example, (255,0,0) becomes (85,85,85). Other formats come back as a plain clone, and
	    /// null as null.
	    /// </summary>
	    public static Bitmap ToGrayscale(Bitmap srcImage)
	    {
		    if (srcImage == null)
			    return null;

		    if (srcImage.PixelFormat != PixelFormat.Format24bppRgb)
			    return (Bitmap)srcImage.Clone();

		    PixelFormat newFormat = PixelFormat.Format24bppRgb;

		    int width  = srcImage.Width;
		    int height = srcImage.Height;

		    Bitmap dstImg = new Bitmap(width, height, newFormat);
		    BitmapData dstData = dstImg.LockBits(new Rectangle(0, 0, width, height),ImageLockMode.ReadWrite,dstImg.PixelFormat);

		    IntPtr scan0 = dstData.Scan0;
		    IntPtr dstPtr = scan0;
		    int DstStride = dstData.Stride;
		    int dstBytes = DstStride * height;
		    byte[] dstValues = new byte[dstBytes];

		    BitmapData srcData = srcImage.LockBits(new Rectangle(0, 0, width, height),ImageLockMode.ReadOnly,srcImage.PixelFormat);
		    IntPtr srcPtr = srcData.Scan0;
		    int SrcStride = srcData.Stride;
		    int srcbytes  = SrcStride * height;
		    byte[] srcValues = new byte[srcbytes];
		    Marshal.Copy(srcPtr, srcValues, 0, srcbytes);

		    srcImage.UnlockBits(srcData);
		    int wk;
		    byte r, g, b;
		    for (int j = 0; j < height; j++)
		    {
			    for (int i = 0; i < width; i++)
			    {
				    // Source offsets also index the destination. This holds because both bitmaps
				    // share size and the 24 bpp format, and so the stride; padding bytes stay
				    // zero.
				    wk = j * SrcStride + i * 3;
				    r = srcValues[wk + 2];
				    g = srcValues[wk + 1];
				    b = srcValues[wk ];
				    dstValues[wk + 2] = dstValues[wk + 1] = dstValues[wk ] = (byte) ((r+g+b)/3);
			    }
		    }

		    Marshal.Copy(dstValues, 0, dstPtr, dstValues.Length);
		    dstImg.UnlockBits(dstData);

		    return dstImg;
		}

	    /// <summary>
	    /// Returns a copy in which pixels matching col1 are replaced by col2. In 32 bpp ARGB all
	    /// four channels must match, and when col1 is fully transparent any pixel with alpha 0
	    /// matches whatever its colour. In 24 bpp only RGB is compared and the alpha of both
	    /// colours is ignored. Other formats, and pairs that FTCompare._f2fe3_ accepts, give a
	    /// plain clone.
	    /// </summary>
	    public static Bitmap _f2d02_(Bitmap srcImage, Color col1, Color col2)
	    {
		    if (srcImage == null)
			    return null;

		    if (FTCompare._f2fe3_(col1, col2))
			    return (Bitmap)srcImage.Clone();

		    if (srcImage.PixelFormat != PixelFormat.Format24bppRgb &&
			    srcImage.PixelFormat != PixelFormat.Format32bppArgb)
			    return (Bitmap)srcImage.Clone();

		    PixelFormat newFormat = srcImage.PixelFormat;

		    int width  = srcImage.Width;
		    int height = srcImage.Height;

		    byte a1 = col1.A;
		    byte r1 = col1.R;
		    byte g1 = col1.G;
		    byte b1 = col1.B;

		    byte a2 = col2.A;
		    byte r2 = col2.R;
		    byte g2 = col2.G;
		    byte b2 = col2.B;

		    Bitmap dstImg = new Bitmap(width, height, newFormat);
		    BitmapData dstData = dstImg.LockBits(new Rectangle(0, 0, width, height),ImageLockMode.ReadWrite,dstImg.PixelFormat);

		    IntPtr scan0 = dstData.Scan0;
		    IntPtr dstPtr = scan0;
		    int DstStride = dstData.Stride;
		    int dstBytes = DstStride * height;
		    byte[] dstValues = new byte[dstBytes];

		    BitmapData srcData = srcImage.LockBits(new Rectangle(0, 0, width, height),ImageLockMode.ReadOnly,srcImage.PixelFormat);
		    IntPtr srcPtr = srcData.Scan0;
		    int SrcStride = srcData.Stride;
		    int srcbytes  = SrcStride * height;
		    byte[] srcValues = new byte[srcbytes];
		    Marshal.Copy(srcPtr, srcValues, 0, srcbytes);
		    srcImage.UnlockBits(srcData);

		    if (newFormat == PixelFormat.Format32bppArgb)
		    {
			    for (int j = 0; j < height; j++)
			    {
				    for(int i = 0; i < width;  i++)
				    {
					    int wk = j * SrcStride + i * 4;
					    byte a = srcValues[wk + 3];
					    byte r = srcValues[wk + 2];
					    byte g = srcValues[wk + 1];
					    byte b = srcValues[wk ];
					    if ((a == 0 && a1 == 0) ||
						    (r == r1 && g == g1 && b == b1 && a == a1))
					    {
						    dstValues[wk + 3] = a2;
						    dstValues[wk + 2] = r2;
						    dstValues[wk + 1] = g2;
						    dstValues[wk    ] = b2;
					    }
					    else
					    {
						    dstValues[wk + 3] = a;
						    dstValues[wk + 2] = r;
						    dstValues[wk + 1] = g;
						    dstValues[wk    ] = b;
					    }
				    }
			    }
		    }
			else
		    {		// dstImg.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb
			    for (int j = 0; j < height; j++)
			    {
				    for(int i = 0; i < width;  i++)
				    {
					    int wk = j * SrcStride + i * 3;
					    byte r = srcValues[wk + 2];
					    byte g = srcValues[wk + 1];
					    byte b = srcValues[wk ];
					    if (r == r1 && g == g1 && b == b1)
					    {
						    dstValues[wk + 2] = r2;
						    dstValues[wk + 1] = g2;
						    dstValues[wk    ] = b2;
					    }
					    else
					    {
						    dstValues[wk + 2] = r;
						    dstValues[wk + 1] = g;
						    dstValues[wk    ] = b;
					    }
				    }
			    }
		    }

		    Marshal.Copy(dstValues, 0, dstPtr, dstValues.Length);
		    dstImg.UnlockBits(dstData);

		    return dstImg;
	    }

	    /// <summary>
	    /// Maps a colour to the black index when some channel differs from white by at least 10 and
	    /// the colour is not Transparent, otherwise to the other index. For example, (250,250,240)
	    /// differs by 15 and becomes black, while (250,250,250) differs by 5 and becomes white.
	    /// </summary>
	    private static byte ToMonochromeIndex(byte blackIndex, Color color)
	    {
		    if (MaxChannelDifference(color, Color.White) >= 10 && color.ToArgb() != Color.Transparent.ToArgb())
			    return blackIndex;
		    else
			    return (byte)(1 - blackIndex);
	    }

	    /// <summary>
	    /// Returns the palette index nearest to the colour by squared RGB distance, ignoring alpha.
	    /// On equal distance the entry with the smaller largest-channel difference wins, and the
	    /// first of still-equal entries is kept. An exact match ends the search, and results are
	    /// cached by ARGB value in paletteCache.
	    /// </summary>
	    private static byte FindPaletteIndex(ColorPalette palette, Color color)
	    {
		    int rgb = color.ToArgb();
		    if (paletteCache.ContainsKey(rgb))
			    return (byte)paletteCache[rgb];

		    int minv = Int32.MaxValue;
		    int minc = Int32.MaxValue;
		    byte mini = 0;
		    for (int i = 0; i < palette.Entries.Length; i++)
		    {
			    int v = ColorDistanceSquared(color, palette.Entries[i]);
			    if (v<minv)
			    {
				    minv = v;
				    minc = MaxChannelDifference(color, palette.Entries[i]);
				    mini = (byte)i;
				    if (v == 0)
					    break;
			    }
			    else if (v==minv)
			    {
				    int c = MaxChannelDifference(color, palette.Entries[i]);
				    if (c<minc)
				    {
					    minv  = v;
					    minc = c;
					    mini = (byte)i;
				    }
			    }
		    }

		    paletteCache.Add(rgb, mini);
		    return mini;
	    }

	    /// <summary>
	    /// Largest absolute per-channel RGB difference, 0 to 255, so Convert.ToByte cannot
	    /// overflow; alpha is ignored.
	    /// </summary>
	    private static int MaxChannelDifference(Color a, Color b)
	    {
		    byte db = Convert.ToByte(Math.Abs((short)(a.B - b.B)));
		    byte dg = Convert.ToByte(Math.Abs((short)(a.G - b.G)));
		    byte dr = Convert.ToByte(Math.Abs((short)(a.R - b.R)));
		    return Math.Max(dr, Math.Max(db, dg));
	    }

	    /// <summary>
	    /// Sum of squared RGB differences, at most 3 × 255² = 195075, so it fits in an int.
	    /// Example: (10,20,30) against (13,24,30) gives 9 + 16 + 0 = 25.
	    /// </summary>
	    private static int ColorDistanceSquared(Color a, Color b)
	    {
		    int db = (int)(a.B - b.B);
		    int dg = (int)(a.G - b.G);
		    int dr = (int)(a.R - b.R);
		    return (int)(dr * dr) + (int)(db * db) + (int)(dg * dg);
	    }

	    /// <summary>
	    /// Shifts index into the static accumulator and writes the byte out once 8 bits are filled
	    /// or the row's last pixel is reached. A partial byte is shifted left so earlier pixels
	    /// occupy the high bits, and it lands at offset x times pixelSize/8, truncated, within the
	    /// row. index must fit in pixelSize bits.
	    /// </summary>
	    private static void SetPixelIndex(int x, int y, byte index, byte[] data, int stride, int width, int pixelSize)
	    {
		    double ratio = pixelSize / 8.0;

		    value = (byte)(value << pixelSize);
		    value += index;
		    bitPosition += pixelSize ;

		    // Example at 1 bpp, width 10: pixels 0 to 7 fill byte 0 at x=7, while pixels 8 and 9
		    // give bitPosition 2, are shifted left by 6, and are written to byte (int)(9 × 0.125)
		    // = 1. At 4 bpp, indices 3 then 5 give 0x35.
		    if (bitPosition == 8 || x == width-1)
		    {
			    value <<= (8 - bitPosition);

			    data[y * stride + (int)(x * ratio)] = value;
			    bitPosition = 0;
			    value = 0;
		    }
	    }

		/// <summary>
		/// Visited flags for points, stored in a height-by-width grid indexed by Y then X. A point
		/// outside the image throws, and flags are never cleared.
		/// </summary>
		private class PointSet
		{
			private bool[,] flags;

			public PointSet(int height, int width)
			{
				flags = new bool[height, width];
			}

			public void Add(Point p)
			{
				flags[p.Y, p.X] = true;
			}

			public bool ContainsKey(Point p)
			{
				return flags[p.Y, p.X];
			}
		}
	}
}
