using Newtonsoft.Json;
using System.Diagnostics;

namespace Kapitaal.Models
{
    public class DASH
    {
        public decimal? OPEN_INVO { get; set; }
        public decimal? Total_Buy { get; set; }
        public decimal? Total_Sell { get; set; }
        public decimal? TAX { get; set; }

        public List<DashboardItem> BUY { get; set; }
        public List<DashboardItem> SELL { get; set; }
        /// <summary>
        /// Fills in server data in place and returns false only for null input; every later step
        /// assumes non-null totals and lists.
        /// </summary>
        public static bool ValidateResponse(DASH rawData)
        {
            if (rawData == null)
                return false;

            // Ensure all numeric properties are non-null
            rawData.OPEN_INVO ??= 0;
            rawData.Total_Buy ??= 0;
            rawData.Total_Sell ??= 0;
            rawData.TAX ??= 0;

            // Ensure SELL and BUY lists are not null
            rawData.SELL ??= new List<DashboardItem>();
            rawData.BUY ??= new List<DashboardItem>();

            // Process SELL items
            for (int i = 0; i < rawData.SELL.Count; i++)
            {
                var item = rawData.SELL[i];
                // Missing labels become "v-" plus the position counted from one, so the third item
                // gets "v-3".
                item.Text ??= $"v-{i + 1}"; // Use v-1, v-2, etc. to match original string format
                // Zero, negative and null amounts all become 1 (null fails the comparison, so null
                // stays null); the same rule applies to BUY below.
                rawData.SELL[i].Amount = (rawData.SELL[i].Amount <= 0) ? 1 : rawData.SELL[i].Amount;
            }

            // Process BUY items
            for (int i = 0; i < rawData.BUY.Count; i++)
            {
                var item = rawData.BUY[i];
                item.Text ??= $"v-{i + 1}"; // Use v-1, v-2, etc. to match original string format
                rawData.BUY[i].Amount= (rawData.BUY[i].Amount <= 0) ? 1 : rawData.BUY[i].Amount;
            }

            return true;
        }

        /// <summary>
        /// Pads with placeholder items or cuts the list to exactly targetCount. Padding adds items
        /// to the caller's list, while cutting returns a new list.
        /// </summary>
        public static List<DashboardItem> StandardizeListLength(List<DashboardItem> list, int targetCount)
        {
            if (list == null)
                list = new List<DashboardItem>();

            // Store original count to preserve it
            var originalCount = list.Count;

            // Pad with default items if below target (only if necessary to preserve vX tags from API)
            while (list.Count < targetCount)
            {
                // A padded item's label follows the list's new length, so padding a 7-item list
                // adds "v-8", "v-9".
                list.Add(new DashboardItem
                {
                    Text = $"v-{list.Count + 1}", // Use v-8, v-9 to match original string format
                    Amount = 1,
                    Date = DateTime.Now
                });
            }

            // Truncate if above target
            if (list.Count > targetCount)
                list = list.Take(targetCount).ToList();

            // Ensure all items have non-null Amount and Text, preserving original vX tags
            for (int i = 0; i < list.Count; i++)
            {
                // Unlike ValidateResponse, a null Amount passes through here unchanged.
                list[i].Amount = (list[i].Amount <= 0) ? 1 : list[i].Amount;
                list[i].Text ??= $"v-{i + 1}"; // Use v-1, v-2, etc. to match original string format
            }

            return list;
        }


        /// <summary>
        /// Replaces items 2-3, 6-7 and 10-11 (counted from one) with their averages, so a 12-item
        /// list becomes 9.
        /// </summary>
        public static List<DashboardItem> ReduceToNineItems(List<DashboardItem> originalList)
        {
            // Define groups of items to average, using VAT fields directly
            var groups = new List<List<int>>
            {
                new List<int> { 2, 3 },    // VAT (v2, v3)
                new List<int> { 6, 7 },    // VAT (v6, v7)
                new List<int> { 10, 11 }   // VAT (v10, v11)
            };

            var reducedList = new List<DashboardItem>();
            var usedIndices = new HashSet<int>();

            // Apply averaging for specified groups
            foreach (var group in groups)
            {
                // Group members beyond the list end are skipped, so a 6-item list averages only
                // item 2 and 3 plus item 6 alone.
                var validIndices = group.Where(index => index - 1 < originalList.Count).ToList();
                if (validIndices.Count > 0)
                {
                    // Null amounts count as 1 in the average; for example amounts 4 and null give
                    // 2.5.
                    var average = validIndices.Average(index => originalList[index - 1].Amount ?? 1);
                    var lastItem = originalList[validIndices.Last() - 1]; // Last index, e.g., v3 for v2, v3
                    reducedList.Add(new DashboardItem
                    {
                        Amount = average < 1 ? 1 : average, // Avoid zero averages
                        Text = lastItem.Text ?? $"v-{reducedList.Count + 1}", // Use v-1, v-2, etc., preserve lastItem.Text if not null
                        Date = lastItem.Date
                    });
                    // Group members are marked so the loop below does not add them again.
                    usedIndices.UnionWith(validIndices);
                }
            }

            // Add remaining items, ensuring Amount and Text are not null
            for (int i = 0; i < originalList.Count; i++)
            {
                if (!usedIndices.Contains(i + 1))
                {
                    var item = originalList[i];
                    reducedList.Add(new DashboardItem
                    {
                        Amount = item.Amount == 0 ? 1 : item.Amount ?? 1, // Handle null Amount explicitly
                        Text = item.Text ?? $"v-{reducedList.Count + 1}", // Use v-1, v-2, etc., preserve item.Text if not null
                        Date = item.Date
                    });
                }
            }

            // Sort items to ensure vX tags are in order if feasible
            var originalOrder = originalList.Select(item => item.Text).ToList();
            // Sorting by label position puts each averaged item where its last member was. Labels
            // not found sort first, and equal labels resolve to their first occurrence.
            reducedList = reducedList.OrderBy(item => originalOrder.IndexOf(item.Text)).ToList();

            return reducedList;
        }

    }

    /// <summary>
    /// One dashboard value as named in the server JSON; Amount defaults to 1 when the field is
    /// absent.
    /// </summary>
    public class DashboardItem
    {
        [JsonProperty("TEXT")]
        public string Text { get; set; }

        [JsonProperty("DATE")]
        public DateTime Date { get; set; }

        [JsonProperty("AMOUNT")]
        public double? Amount { get; set; } = 1;
    }

}
