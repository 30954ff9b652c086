using System;
using System.Linq;

namespace RalraBex.Common.Helpers
{
    /// <summary>
    /// Helpers that build Solr query fragments.
    /// </summary>
    public static class SolrHelper
    {
        /// <summary>
        /// Build boosting id's solr advanced query results creator.
        /// </summary>
        /// <returns></returns>
        public static string BuildIdsForSolrQuery(this string ids, int from = 0, int to = 0)
        {
            // Weights each comma-separated id by descending boost so that Solr ranks results in
            // the given order; for example, "5,7,9" gives "5^3 7^2 9^1 ". A single id with no
            // comma is returned unboosted.
            string solrids = string.Empty;
            if (ids.Contains(","))
            {
                int count = 0;
                var splits = ids.Split(',');

                // A "to" of 0 means no limit. When "from" is nonzero both are 1-based and
                // inclusive, so "from=2, to=3" on "a,b,c,d" keeps "b,c".
                if (to != 0)
                {
                    if (from != 0)
                    {
                        splits = splits.Skip(from - 1).Take(to - from + 1).ToArray();
                    }
                    else
                    {
                        splits = splits.Take(to).ToArray();
                    }
                }

                int lenght = splits.Length;

                for (int i = 0; i <= splits.Length - 1; i++)
                {
                    // The first id gets the highest boost, equal to the count; the last gets 1.
                    // Output ends with a trailing space.
                    solrids += splits[i] + "^" + (lenght - count).ToString() + " ";
                    count++;
                }
            }
            else
            {
                solrids = ids;
            }

            return solrids;
        }
    }
}
