/*
 * Finds dictionary words similar to search strings and returns, for each search string, its best
 * matches as score-prefixed strings. FindSimilar calls Init to bind the German score tables and
 * the inputs. It then runs one searcher over a word list, or splits a file's lines into slices
 * that are searched on the thread pool and merged. Each searcher scores a word with a recursive
 * prefix-matching Compare that prunes branches unable to reach the threshold and memoizes
 * sub-results in its own cache. Prefix pairs that never score go into a per-language set shared by
 * all instances and threads under locks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;

namespace GalriVia
{
    public partial class _c1dd_ : IDisposable
    {
        /// <summary>
        /// Pair-table entry: two chunks of up to four chars, unused chars '\0', and their score;
        /// val 0 marks an empty slot.
        /// </summary>
        private struct CharPairValue
        {
            public char ca1, ca2, ca3, ca4, cb1, cb2, cb3, cb4;
            public byte val;

            public CharPairValue(int a1, int a2, int a3, int a4, int b1, int b2, int b3, int b4, byte v)
            {
                this.ca1 = (char)a1;
                this.ca2 = (char)a2;
                this.ca3 = (char)a3;
                this.ca4 = (char)a4;
                this.cb1 = (char)b1;
                this.cb2 = (char)b2;
                this.cb3 = (char)b3;
                this.cb4 = (char)b4;

                this.val = v;
            }
        }

        const int MaxCharCode = 8; //max char code
        const int HashSize = 64013;

        /// <summary>
        /// Per-language sets of chunk pairs known to score nothing, shared by every instance and
        /// search thread; Compare builds the keys.
        /// </summary>
        static Dictionary<UInt64, bool> Nogoods_d = new Dictionary<UInt64, bool>();
        static Dictionary<UInt64, bool> Nogoods_e = new Dictionary<UInt64, bool>();

        private string[] Dictionary = null;
        private int similarity = 85;
        private string[] searchItems = null;
        private System.ComponentModel.BackgroundWorker cancelFlag = null;
        private Dictionary<UInt64, bool> Nogoods = new Dictionary<ulong, bool>();

        //first generate the pval arrays with high detail
        static byte[,] pval_e = null;
        static byte[,] pval_d = null;

        /// <summary>
        /// Read before the constructor body allocates the tables, so it is null on the first
        /// instance; Init replaces it before any search.
        /// </summary>
        private byte[,] pval = pval_d;
        static CharPairValue[] pairValues_d = null;
        static CharPairValue[] pairValues_e = null;
        private CharPairValue[] pairValues = null;

        public _c1dd_()
        {            
            _f347e_();
        }

        /// <summary>
        /// Binds the German or English table set and stores what each searcher reads through its
        /// owner; both FindSimilar overloads pass German and similarity 90.
        /// </summary>
        void Init(string[] dictionary, string[] search_items, int sim, bool german, System.ComponentModel.BackgroundWorker cancel_flag)
        {
            this.Dictionary = dictionary;
            this.similarity = sim;

            if(german)
            {
                this.Nogoods = _c1dd_.Nogoods_d;
                this.pval = _c1dd_.pval_d;
                this.pairValues = _c1dd_.pairValues_d;
            }
            else
            {
                this.Nogoods = _c1dd_.Nogoods_e;
                this.pval = _c1dd_.pval_e;
                this.pairValues = _c1dd_.pairValues_e;
            }
            this.searchItems = search_items;
            this.cancelFlag = cancel_flag;
        }

        /// <summary>
        /// Creates the shared per-language score tables once. No pair scores ship with the
        /// program, so the tables start empty and only equal characters score.
        /// </summary>
        static void _f347e_()
        {
            if (pval_d != null) return;
            pval_e = new byte[256, 256];
            pval_d = new byte[256, 256];
            pairValues_e = new CharPairValue[HashSize + 1];
            pairValues_d = new CharPairValue[HashSize + 1];
        }

        ~_c1dd_()
        {
            Dispose();
        }

        /// <summary>
        /// After Init, Nogoods is the shared per-language set, so this clears the memo for every
        /// instance. Exceptions are swallowed; the finalizer also calls this.
        /// </summary>
        public void Dispose()
        {
            try
            {
                this.Dictionary = null;
                similarity = 85;
                this.searchItems = null;
                this.cancelFlag = null;

                lock(this.Nogoods)
                {
                    this.Nogoods.Clear();
                }
            }
            catch{}
        }

        partial class _c1de_
        {
            /// <summary>
            /// Memoized best score for a pair of remainders. Both fields are stored plus one, so a
            /// zeroed entry reads as empty; bound is the accumulated score the entry was computed
            /// under.
            /// </summary>
            public struct CacheEntry
            {
                public float bound;
                public float value;
            }
            /// <summary>
            /// Largest allowed drift between the positions reached in the two strings; Search also
            /// uses it.
            /// </summary>
            const int MaxShift = 4;
            int DicStart;
            int DicEnd;
            private int searchLength;
            /// <summary>
            /// Cache slots written for the current word, so Search zeros only those.
            /// </summary>
            int[] touched = new int[65536];
            CacheEntry[] cache = new CacheEntry[65536];
            private int touchedCount;
            _c1dd_ owner;

            public _c1de_(_c1dd_ ssd, int start, int end)
            {
                this.owner = ssd;
                this.DicStart = start;
                this.DicEnd = end;
            }

            /// <summary>
            /// Returns the best score for a[0..l1) against b[0..l2), at 100 per matched char of a.
            /// Every pair of leading chunks of up to four chars is scored, then the remainders are
            /// matched recursively. b_val is the callers' accumulated score, and sb1 and sb2 are
            /// the positions already consumed.
            /// </summary>
            unsafe private float Compare(char* a, int l1, char* b, int l2, float b_val, int sb1, int sb2, int cacheIndex)
            {
                float m = 0;
                int n = 4; if (n > l1) n = l1;
                int k = 4; if (k > l2) k = l2;

                // Packs up to four leading chars, the first whole and the rest by low byte; a's
                // chunk fills the high 32 bits of the Nogoods key and b's the low.
                char* a1 = a;
                ulong s1 = (uint)(*(a1++));
                for (int i = 1; i < n; ++i)
                    s1 = (s1 << 8) | ((uint)*(a1++) & 255);

                char* b1 = b;
                ulong s2 = (uint)(*(b1++));
                for (int i = 1; i < k; ++i)
                    s2 = (s2 << 8) | ((uint)*(b1++) & 255);

                ulong k1 = (s1 << 32) | s2;

                bool known;
                lock (this.owner.Nogoods)
                    known = this.owner.Nogoods.ContainsKey(k1);
                if (!known)
                {
                    bool l = true;
                    for (int j = n; j > 0; j--)
                    {
                        int j2 = l1 - j;
                        a1 = a;
                        // Chunks are compared by the low byte of each char only, so chars with
                        // equal low bytes match.
                        uint x = (byte)*(a1++);
                        for (int i = 1; i < j; i++)
                            x = (x << 8) | (byte)*(a1++);
                        a1 = a;
                        char h1 = *a1; a1++;
                        char h2 = j >= 2 ? *a1 : '\0'; a1++;
                        char h3 = j >= 3 ? *a1 : '\0'; a1++;
                        char h4 = j >= 4 ? *a1 : '\0';

                        for (int v = k; v > 0; v--)
                        {
                            float l3 = 0;
                            b1 = b;
                            uint y = (byte)*(b1++);
                            for (int i = 1; i < v; i++)
                                y = (y << 8) | (byte)*(b1++);
                            // Identical chunks score 100 per char, e.g. "AB" with "AB" gives 200.
                            if (x == y)
                                l3 = 100 * j;
                            else if (x < 256 && y < 256)
                                l3 = this.owner.pval[x, y];
                            else
                            {
                                // Multi-byte chunks are looked up by hash with linear probing; an
                                // entry matches in either order, and an empty slot ends the probe
                                // with score 0.
                                uint hash = (x * y) % _c1dd_.HashSize;
                                if (this.owner.pairValues[hash].val > 0)
                                {
                                    b1 = b;
                                    char h5 = *b1; b1++;
                                    char h6 = v >= 2 ? *b1 : '\0'; b1++;
                                    char h7 = v >= 3 ? *b1 : '\0'; b1++;
                                    char h8 = v >= 4 ? *b1 : '\0';

                                    while (this.owner.pairValues[hash].val > 0)
                                    {
                                        CharPairValue t1 = this.owner.pairValues[hash];
                                        if (t1.ca1 == h1 && t1.ca2 == h2 && t1.ca3 == h3 && t1.ca4 == h4 &&
                                            t1.cb1 == h5 && t1.cb2 == h6 && t1.cb3 == h7 && t1.cb4 == h8)
                                        {
                                            l3 = t1.val * j;
                                            break;
                                        }
                                        else if (t1.cb1 == h1 && t1.cb2 == h2 && t1.cb3 == h3 && t1.cb4 == h4 &&
                                                 t1.ca1 == h5 && t1.ca2 == h6 && t1.ca3 == h7 && t1.ca4 == h8)
                                        {
                                            l3 = t1.val * j;
                                            break;
                                        }
                                        hash++;
                                    }
                                }
                            }
                            if (l3 > 0)
                                l = false;

                            if (j2 > 0)
                            {
                                int k2 = l2 - v;
                                // Recurses only when both strings have chars left and the consumed
                                // positions differ by at most MaxShift; taking 3 chars of a and 1
                                // of b from equal positions drifts by 2.
                                if (k2 > 0 && Math.Abs(sb1 + j - sb2 - v) <= _c1de_.MaxShift)
                                {
                                    // Slot keyed by both remaining lengths; distinct while both
                                    // stay below 256.
                                    int c = ((j2 << 8 | k2) % 65536);
                                    // A cached result is reused only if it was computed with at
                                    // least the current accumulated score: pruning is looser with
                                    // a higher score, so that result explored at least as much.
                                    // Otherwise the branch is pruned if even a perfect match of
                                    // a's remaining chars could not reach similarity × item
                                    // length. With 90 and a 4-char item the target is 360, so
                                    // after one unmatched char at most 300 is reachable.
                                    if (this.cache[c].bound >= b_val + 1)
                                        l3 += this.cache[c].value - 1;
                                    else if (b_val + l3 + j2 * 100 >= this.owner.similarity * this.searchLength)
                                        l3 += this.Compare(a + j, j2, b + v, k2, b_val + l3, sb1 + j, sb2 + v, c);
                                }
                            }
                            if (l3 > m)
                                m = l3;
                        }
                    }
                    // No chunk pair scored, so later calls with the same leading chunks skip
                    // straight to the remainders.
                    if (l)
                    {
                        bool im2 = false;
                        try
                        {
                            Monitor.Enter(this.owner.Nogoods, ref im2);
                            this.owner.Nogoods[k1] = true;
                        }
                        finally
                        {
                            if (im2) Monitor.Exit(this.owner.Nogoods);
                        }
                    }
                }
                else
                {
                    // Known nogood: all chunk pairs score 0, so only the remainders can add score.
                    for (int io = n; io > 0; io--)
                    {
                        int jg = l1 - io;
                        if (jg > 0)
                        {

                            for (int kj = k; kj > 0; kj--)
                            {
                                float l1a = 0;
                                int dt = l2 - kj;
                                if (dt > 0 && Math.Abs(sb1 + io - sb2 - kj) <= _c1de_.MaxShift)
                                {
                                    int ffe = ((jg << 8 | dt) % 65536);
                                    if (this.cache[ffe].bound >= b_val + 1)
                                        l1a = this.cache[ffe].value - 1;
                                    else if (b_val + jg * 100 >= this.owner.similarity * this.searchLength)
                                        l1a = this.Compare(a + io, jg, b + kj, dt, b_val, sb1 + io, sb2 + kj, ffe);
                                    if (l1a > m)
                                        m = l1a;
                                }
                            }
                        }
                    }
                }

                // Stores m unless an entry with an equal or higher bound exists, logging the slot
                // in touched for clearing.
                if (this.cache[cacheIndex].bound < b_val + 1)
                {
                    this.touched[this.touchedCount++] = cacheIndex;
                    this.cache[cacheIndex].bound = b_val + 1;
                    this.cache[cacheIndex].value = m + 1;
                }

				return m;
            }

            /// <summary>
            /// Score of item against word in percent of item's length.
            /// </summary>
            unsafe private float Compare(string item, string word)
            {
                // Dividing the 100-per-char score by the item length yields a percent, e.g. 300
                // for a 4-char item gives 75.
                fixed (char* a = item, b = word)
                    return Compare(a, item.Length, b, word.Length, 0, 0, 0, 0) / item.Length;
            }

            /// <summary>
            /// For each search item in order, lists the matching words from this searcher's
            /// inclusive range as "NNN word" strings; items of two chars or fewer get none. Returns
            /// null on cancellation.
            /// </summary>
            public List<String>[] Search()
            {
                List<String>[] results = new List<string>[this.owner.searchItems.Length];
                int i = 0;
                foreach (string item in this.owner.searchItems)
                {
                    List<String> matches = new List<String>();
                    this.searchLength = item.Length;

                    if (this.searchLength > 2)
                    {
                        for (int c1 = this.DicStart; c1 <= this.DicEnd; c1++)
                        {
                            this.touchedCount = 0;

                            // Polled every 100 words, under a lock because all searchers share the
                            // worker.
                            if (c1 % 100 == 0)
                            {
                                lock (this.owner.cancelFlag)
                                    { if (this.owner.cancelFlag.CancellationPending) return null; }
                            }

                            string word = this.owner.Dictionary[c1];
                            // A word starting with the item skips Compare and loses 0.2 per extra
                            // char: "PUMP" in "PUMPEN" scores 99.6, stored as "099 PUMPEN".
                            if (word.StartsWith(item))
                            {
                                float l2 = 100 - ((word.Length - item.Length) / 5f);
                                matches.Add(string.Format("{0:D3} {1}", (int)Math.Floor(l2), word));
                            }
                            else if (item.Length <= (word.Length * _c1de_.MaxShift / 2))
                            {
                                // Reached only if the word has at least half the item's length, so
                                // a 3-char word admits items of up to 6 chars; the length
                                // difference then costs 0.2 per char either way.
                                float l2 = Compare(item, word) - Math.Abs(word.Length - item.Length) / 5f;
                                if (l2 >= this.owner.similarity)
                                    matches.Add(string.Format("{0:D3} {1}", (int)Math.Floor(l2), word));

                                // Zeros each logged slot so the next word starts with an empty
                                // cache; touchedCount ends at -1 and is reset for each word.
                                while (this.touchedCount >= 0)
                                    this.cache[this.touched[this.touchedCount--]] = new CacheEntry();
                            }
                        }
                    }

                    results[i++] = matches;
                }
                return results;
            }
        }

        class SearchJob
        {
            public int start;
            public int end;
            public _c1dd_ owner;
            public System.Threading.AutoResetEvent done = new System.Threading.AutoResetEvent(false);
            public List<String>[] result;
        }

        /// <summary>
        /// Searches on the calling thread; the BackgroundWorker given to Init is never cancelled,
        /// so Search does not return null here.
        /// </summary>
        public string[][] FindSimilar(string[] dictionary, string[] searchItems, int max_result)
        {
			Init(dictionary, searchItems, 90, true, new System.ComponentModel.BackgroundWorker());
			_c1de_ search = new _c1de_(this, 0, this.Dictionary.Length - 1);
			List<String>[] list = search.Search();
			string[][] result = new string[list.Length][];
			for (int j = 0; j < list.Length; j++)
			{
				// The ascending sort puts the best scores last; removing from the front keeps the
				// max_result highest, and Reverse lists them best first.
				list[j].Sort();
				if (list[j].Count > max_result)
					list[j].RemoveRange(0, list[j].Count - max_result);
				list[j].Reverse();
				result[j] = list[j].ToArray();
			}

			return result;
		}

        /// <summary>
        /// Upper-cases only the items, reads the file with the system code page and searches slices
        /// in parallel; returns null on cancellation or on any exception.
        /// </summary>
        public string[][] FindSimilar(string dic_file, string[] searchItems, int max_result, System.ComponentModel.BackgroundWorker worker)
        {
            try
            {
                List<string> upperItems = new List<string>(searchItems.Length);
                foreach (string item in searchItems)
                {
                    string upper = item.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
                    upperItems.Add(upper);
                }
                string[] searchitems = upperItems.ToArray();
                int ps; int cpt;
                System.Threading.ThreadPool.GetMinThreads(out cpt, out ps);
                // Twice the pool's minimum worker count, capped at 64, the handle limit of
                // WaitHandle.WaitAll.
                int tc = cpt * 2;
                if (tc > 64) tc = 64;
                SearchJob[] jobs = new SearchJob[tc];
                string[] dictionary = System.IO.File.ReadAllLines(dic_file, Encoding.Default);

                Init(dictionary, searchitems, 90, true, worker);
                for (int j = 0; j < tc; j++)
                {
                    SearchJob job = new SearchJob();
                    jobs[j] = job;
                    // Each slice holds Length/tc words and the last takes the rest: 1003 words
                    // over 8 jobs give 125 each, with 875..1002 for the last. With fewer words
                    // than jobs, every slice but the last is empty.
                    job.start = j * (dictionary.Length / tc);
                    if (j == tc - 1)
                        job.end = dictionary.Length - 1;
                    else
                        job.end = job.start + dictionary.Length / tc - 1;
                    job.result = null;
                    job.owner = this;
                }
                System.Threading.AutoResetEvent[] events = new System.Threading.AutoResetEvent[jobs.Length];
                int count = 0;
                foreach (SearchJob it in jobs)
                {
                    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(_c1dd_.SearchThread), it);
                    events[count++] = it.done;
                }
                try
                {
                    System.Threading.WaitHandle.WaitAll(events);
                }
                catch
                {
                    return null;
                }

                if (worker.CancellationPending)
                    return null;

                List<String>[] results = new List<string>[searchitems.Length];
                for (int j = 0; j < searchitems.Length; j++)
                    results[j] = new List<string>();
                // A job whose search threw has a null result, which makes this throw and the outer
                // catch return null.
                for (int ix = 0; ix < tc; ix++)

                    for (int j = 0; j < searchitems.Length; j++)
                        results[j].AddRange(jobs[ix].result[j]);
                string[][] result = new string[results.Length][];
                for (int j = 0; j < results.Length; j++)
                {
                    results[j].Sort();
                    if (results[j].Count > max_result)
                        results[j].RemoveRange(0, results[j].Count - max_result);
                    results[j].Reverse();
                    result[j] = results[j].ToArray();
                }
                return result;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Each job gets its own searcher and cache and shares only the owner; done is set even
        /// after an exception, so WaitAll returns.
        /// </summary>
        private static void SearchThread(object TreadArgs)
        {
            SearchJob it = (SearchJob)TreadArgs;
            try
            {
                _c1de_ search = new _c1de_(it.owner, it.start, it.end);
                List<string>[] ar = search.Search();
                it.result = ar;
            }
            catch
            {
                it.result = null;
            }
            it.done.Set();
        }
    }
}
