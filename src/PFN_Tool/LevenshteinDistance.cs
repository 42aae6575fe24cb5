using System;

namespace PFN_Tool
{
    // Similarity of two texts by their edit distance, used to find the adapter of a pcap device by its description.
    public class LevenshteinDistance
    {
        public static readonly LevenshteinDistance Instance = new LevenshteinDistance();

        public int Compute(string s, string t)
        {
            int[,] d = new int[s.Length + 1, t.Length + 1];

            for (int i = 0; i <= s.Length; i++)
            {
                d[i, 0] = i;
            }
            for (int j = 0; j <= t.Length; j++)
            {
                d[0, j] = j;
            }
            for (int i = 1; i <= s.Length; i++)
            {
                for (int j = 1; j <= t.Length; j++)
                {
                    int cost = (s[i - 1] == t[j - 1]) ? 0 : 1;
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                }
            }
            return d[s.Length, t.Length];
        }

        // 1 for the same text, 0 for nothing in common.
        public decimal LevenshteinDistancePercent(string s, string t)
        {
            s = s ?? "";
            t = t ?? "";
            int max = Math.Max(s.Length, t.Length);
            if (max == 0)
            {
                return 1;
            }
            return 1 - (decimal)Compute(s, t) / max;
        }
    }
}
