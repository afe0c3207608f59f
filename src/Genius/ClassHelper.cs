/*
 * Validates text by requiring one regex match to cover the entire input.
 */
using System;


using System.Text.RegularExpressions;

namespace Genius
{
    class ClassHelper
    {
        public static bool validateTextbox(String Input)
        {
            Regex rx = new Regex(@"[0-9a-zA-Z-_]+");
            for (Match match = rx.Match(Input); match.Success; match = match.NextMatch())
            {
                // The pattern is unanchored, so "ab c" matches "ab" and "c" separately and fails;
                // empty input never matches.
                if (Input == match.ToString())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
