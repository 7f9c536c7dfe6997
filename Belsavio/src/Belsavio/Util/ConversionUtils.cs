/*
 * Converts between text and numbers, money and dates, and looks up State entries in the configured
 * state list. toDecimal and toDateTime parse with LanguageConfig.CURRENT_CULTURE_INFO.
 * toString(Decimal) formats with that culture and then pads the fraction using the configured
 * separator. The culture's separator must therefore match that configured separator. The money
 * helpers only forward to the decimal ones, and the day helpers clamp a DateTime to the first or
 * last whole second of its calendar day.
 */
using System;
using Belsavio.Globalization;

namespace Belsavio.Util
{
    /// <summary>
    /// Parsing uses LanguageConfig.CURRENT_CULTURE_INFO, and money text uses BelsavioConfig's
    /// decimal separator.
    /// </summary>
    public class ConversionUtils
    {
        #region accessors

        public static String MONEY_ZERO
        {
            get 
            {
                // Same text that toString(Decimal) gives for zero, but read through
                // getCurrentConfig() instead of CURRENT; with separator "," it is "0,00".
                return "0" + BelsavioConfig.getCurrentConfig().decimalSeparator + "00";
            }
        }

        public static State getStateBySymbol(String stateSymbol)
        {
            // Linear scan that returns the first State whose symbol matches by case-sensitive
            // ordinal ==, or null when none does.
            foreach (State e in BelsavioConfig.getCurrentStates())
            {
                if (e.symbol == stateSymbol)
                {
                    return e;
                }
            }

            return null;
        }

        public static State getStateByName(String stateName)
        {
            // Same scan as getStateBySymbol but matched on name; callers must handle the null
            // result.
            foreach (State e in BelsavioConfig.getCurrentStates())
            {
                if (e.name == stateName)
                {
                    return e;
                }
            }

            return null;
        }

        #endregion

        #region XML/String/Object validations

        public static int toInt(String str)
        {
            // Null or empty text counts as 0; other text goes to Convert.ToInt32, which parses
            // with the thread's current culture and throws on non-numeric or out-of-range input.
            if (str == null || str.Length == 0)
            {
                return 0;
            }

            return Convert.ToInt32(str);
        }

        public static Decimal toDecimal(String str) 
        {
            if(str == null || str.Length == 0)
            {
                throw new Exception("Invalid decimal:" + str);
            }
        
            try 
            {
                return Decimal.Parse(str, LanguageConfig.CURRENT_CULTURE_INFO);
            } 
            catch (Exception e)
            {
                // Rewraps any parse failure as a plain Exception whose message starts with the
                // input, so callers see the bad text but lose the original exception type.
                throw new Exception(str + ":" + e.Message);
            }
        }

        public static String toString(int i) 
        {
            return i.ToString();
        }

        public static String toString(Decimal dec) 
        {
            string dividor = BelsavioConfig.CURRENT.decimalSeparator;
            // Zero short-circuits, so 0 and 0.00 both become "0,00" when the separator is ",".
            if (dec == 0)
            {
                return "0"+dividor+"00";
            }
            
            String str = dec.ToString(LanguageConfig.CURRENT_CULTURE_INFO);
            // Example with separator ",": 1.5 formats as "1,5", the fraction "5" has one digit, so
            // "0" is appended, giving "1,50". 1.234 stays "1,234", since only short fractions are
            // padded.
            if (str.Contains(dividor))
            {
                char[] dividorArray = dividor.ToCharArray();
                // Splits on every character of the separator; with a one-character separator
                // numbers[1] is the fraction text.
                String[] numbers = str.Split(dividorArray);
                try
                {
                    if (numbers[1].Length < 2)
                    {
                        str += "0";
                    }
                }
                catch (Exception)
                {
                    // NOTHING TO DO
                }
            }
            else
            {
                // Whole values such as 7 format as "7" and get the separator plus "00", giving
                // "7,00".
                return str + dividor+"00";
            }

            return str;   
        }
        public static String toString(DateTime date)
        {
            // Uses the short date pattern of the thread's current culture, not LanguageConfig's
            // culture.
            return date.ToShortDateString();
        }
        public static String toLongString(DateTime date)
        {
            return date.ToString();
        }
        public static DateTime toDateTime(String str)
        {
            if(str == null || str.Length == 0)
            {
                throw new Exception("Invalid date:" + str);
            }
            try
            {
                // Same null or empty rejection and rewrapping rule as toDecimal.
                return DateTime.Parse(str, LanguageConfig.CURRENT_CULTURE_INFO);
            }
            catch (Exception e)
            {
                throw new Exception(str + ":" + e.Message);
            }
        }

        # endregion

        #region monetary and date converters

        public static String moneyToString(Decimal dec) 
        {
            return ConversionUtils.toString(dec);
        }

        public static Decimal toMoney(String str) 
        {
            return ConversionUtils.toDecimal(str);
        }

        #endregion

        public static DateTime startOfDay(DateTime dt)
        {
            // The result's Kind is Unspecified because this constructor takes only date and time
            // parts.
            return new DateTime(dt.Year,dt.Month,dt.Day,0,0,0);
        }

        public static DateTime endOfDay(DateTime dt)
        {
            // Latest whole second with zero milliseconds, so a value at 23:59:59.500 compares
            // greater than this bound.
            return new DateTime(dt.Year,dt.Month,dt.Day,23,59,59);
        }
    }
}
