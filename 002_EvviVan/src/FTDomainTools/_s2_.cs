// FTDomainTools, the domain tools library missing from the tree, written from its callers:
// a component's place and size, sorted for renumbering.
using System;
using System.Collections.Generic;

namespace FTDomainTools
{
    public struct _s2_
    {
        public long ID;
        public double x, y, width, height;

        public _s2_(long id, double x, double y, double width, double height)
        {
            ID = id;
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Reading orders: by rows (_e3f_, _e41_, _e43_, _e45_) or by columns (_e40_, _e42_, _e44_,
        /// _e46_); left to right or right to left; top to bottom or bottom to top.
        /// </summary>
        public enum _f5a9_
        {
            _e3f_,
            _e40_,
            _e41_,
            _e42_,
            _e43_,
            _e44_,
            _e45_,
            _e46_
        }

        /// <summary>
        /// Sorts by centres: items whose centres lie within half an item's size across the reading
        /// direction form one row (or column), read in order along it.
        /// </summary>
        public static _s2_[] _f5ac_(_s2_[] items, _f5a9_ order)
        {
            int o = (int)order;
            bool by_columns = (o & 1) != 0;
            double along_sign = (o & 2) != 0 ? -1 : 1;   // x (rows) or y (columns) reversed
            double across_sign = (o & 4) != 0 ? -1 : 1;  // y (rows) or x (columns) reversed
            if (by_columns)
            {
                double t = along_sign;
                along_sign = across_sign;
                across_sign = t;
            }
            Func<_s2_, double> across = s => across_sign * (by_columns ? s.x + s.width / 2 : s.y + s.height / 2);
            Func<_s2_, double> along = s => along_sign * (by_columns ? s.y + s.height / 2 : s.x + s.width / 2);
            Func<_s2_, double> size = s => by_columns ? s.width : s.height;

            List<_s2_> sorted = new List<_s2_>(items);
            sorted.Sort((a, b) => across(a).CompareTo(across(b)));
            List<_s2_> result = new List<_s2_>(items.Length);
            int i = 0;
            while (i < sorted.Count)
            {
                int j = i + 1;
                while (j < sorted.Count && across(sorted[j]) - across(sorted[i]) <= size(sorted[i]) / 2)
                    j++;
                List<_s2_> line = sorted.GetRange(i, j - i);
                line.Sort((a, b) => along(a).CompareTo(along(b)));
                result.AddRange(line);
                i = j;
            }
            return result.ToArray();
        }
    }
}
