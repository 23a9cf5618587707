/*
 * Splits a filter at each "&&" into FilterCondition entries, dropping empty pieces, so
 * "a=1&&&&b>2" yields two conditions.
 */
using System;
using System.Collections.Generic;

namespace LorleVel
{
    public class FilterConditions : List<FilterCondition>
    {
        public FilterConditions(string filter)
        {
            BuildConditionList(filter);
        }

        private void BuildConditionList(string filter)
        {
            string[] parts = filter.Split(new string[] { "&&" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string fValue in parts)
            {
                Add(new FilterCondition(fValue));
            }
        }
    }
}
