/*
 * Static predicates for form validation: character-class tests, Brazilian CPF and CNPJ check-digit
 * verification, length limits and typed comparison overloads. cpf and cgc reject text of the wrong
 * length or with non-numeric characters. They then pass the base digits and a weight string to
 * validator, which recomputes both mod-11 check digits and compares the rebuilt number with the
 * input. Comparison overloads wrap the language operators. For strings, equal and nequal are
 * ordinal while the ordering methods use culture-aware CompareTo. Null input makes the
 * character-class, length and document methods throw.
 */
using System;
using Belsavio.Util;

namespace Belsavio.Validation
{
    internal class BeanValidation
    {
        #region Alphanumeric validations

        /// <summary>
        /// Char.IsDigit is a subset of Char.IsNumber, so the test amounts to IsNumber and also
        /// accepts Unicode numerics such as superscripts or fraction characters. Empty text returns
        /// true.
        /// </summary>
        public static bool numeric(String value)
        {
            for (int i = 0; i < value.Length; i++)
            {
                if (!Char.IsDigit(value, i) && !Char.IsNumber(value, i))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Letters of any Unicode script pass; empty text returns true.
        /// </summary>
        public static bool alpha(String value)
        {
            for (int i = 0; i < value.Length; i++)
            {
                if (!Char.IsLetter(value, i))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when each character is a digit or a letter, so a mix such as "a1" passes.
        /// </summary>
        public static bool alphanumeric(String value)
        {
            // Empty text returns true; the loop stops at the first character that is neither
            // number nor letter.
            for (int i = 0; i < value.Length; i++)
            {
                if (!Char.IsNumber(value, i) && !Char.IsLetter(value, i))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Document validation
        /// <summary>
        /// returns true if CPF value is valid
        /// </summary>
        /// <param name="cpf">CPF</param>
        /// <returns></returns>
        public static bool cpf(String cpf)
        {
            // Only 11-character numeric text reaches validator; the first nine characters are the
            // base and the last two are the check digits.
            if (cpf.Length != 11 || !numeric(cpf))
            {
                return false;
            }

            String baseDigits = cpf.Substring(0, 9);
            // validator reads weights from the end of this string: 1 through 9 for the first check
            // digit and 0 through 9 for the second.
            String baseDiv = "9876543210";

            return validator(cpf, baseDigits, baseDiv);
        }
        /// <summary>
        /// returns true if CNPJ value is valid
        /// </summary>
        /// <param name="cnpj">CNPJ</param>
        /// <returns></returns>
        public static bool cgc(String cnpj )
        {
            // Only 14-character numeric text reaches validator; twelve base characters and two
            // check digits.
            if (cnpj.Length != 14 || !numeric(cnpj))
            {
                return false;
            }

            String baseDigits = cnpj.Substring(0, 12);
            // Read from the end, this gives weights 6,7,8,9,2,3,4,5,6,7,8,9 for the first check
            // digit and 5,6,7,8,9,2,3,4,5,6,7,8,9 for the second.
            String baseDiv = "9876543298765";

            return validator(cnpj, baseDigits, baseDiv);
        }

        public static bool cnpj(String value)
        {
            // Same check as cgc under another name.
            return cgc(value);
        }

        /// <summary>
        /// Computes two mod-11 check digits from baseDigits, appends them, and reports whether the
        /// result equals digits exactly. CPF example: base 123456789 with weights 1..9 sums to 285,
        /// and 285 % 11 is 10, which becomes 0. Then 1234567890 with weights 0..9 sums to 240, and
        /// 240 % 11 is 9, so only 12345678909 passes for that base.
        /// </summary>
        private static bool validator(String digits, String baseDigits, String baseDiv)
        {
            try
            {
                int sum = 0;
                for (int k = 0; k < baseDigits.Length; k++)
                {
                    // Subtracting 48 turns a character code into its digit value ('7' is 55,
                    // giving 7). The -2 offset skips the last weight, so the first pass uses one
                    // weight fewer than the second.
                    sum += (Convert.ToInt32(baseDiv[baseDiv.Length - k - 2]) - 48) * (Convert.ToInt32(baseDigits[k]) - 48);
                }

                // A zero sum, as from an all-zero base, is rejected before any check digit is
                // computed.
                if (sum == 0)
                {
                    return false;
                }

                int div = sum % 11;

                // A remainder of 10 cannot be a single digit, so it maps to 0.
                if (div == 10)
                {
                    div = 0;
                }

                // Appending an int adds its decimal text, so the base grows by one character
                // before the second pass.
                baseDigits += div;
                sum = 0;

                for (int m = 0; m < baseDigits.Length; m++)
                {
                    // One weight per character now, including the first check digit just appended.
                    sum += (Convert.ToInt32(baseDiv[baseDiv.Length - m - 1]) - 48) * (Convert.ToInt32(baseDigits[m]) - 48);
                }

                div = sum % 11;

                if (div == 10)
                {
                    div = 0;
                }

                baseDigits += div;

                // Ordinal comparison of the rebuilt number against the full input text.
                if (baseDigits == digits)
                {
                    return true;
                }
                return false;
            }catch(Exception){
                return false;
            }
        }

        #endregion

        #region Length comparation validation
        /// <summary>
        /// Length counts UTF-16 code units, so a character outside the Basic Multilingual Plane
        /// counts as two.
        /// </summary>
        public static bool length(String value, int len)
        {
            return (value.Length == len);
        }

        /// <summary>
        /// Inclusive bound: with len 5, text of exactly 5 characters passes.
        /// </summary>
        public static bool maxLength(String value, int len)
        {
            return (value.Length <= len);
        }

        /// <summary>
        /// Inclusive bound: with len 5, text of exactly 5 characters passes, 4 does not.
        /// </summary>
        public static bool minLength(String value, int len)
        {
            return (value.Length >= len);
        }
        #endregion

        #region Generic comparation validation

        public static bool equal(String lhs, String rhs)
        {
            // String == is ordinal and case-sensitive and accepts null on either side.
            return lhs == rhs;
        }
        public static bool equal(DateTime lhs, DateTime rhs)
        {
            // DateTime equality compares ticks only, so Kind is ignored.
            return lhs == rhs;
        }
        public static bool equal(Boolean lhs, Boolean rhs)
        {
            return lhs == rhs;
        }
        public static bool equal(Byte lhs, Byte rhs)
        {
            return lhs == rhs;
        }
        public static bool equal(Char lhs, Char rhs)
        {
            return lhs == rhs;
        }
        public static bool equal(Int32 lhs, Int32 rhs)
        {
            return lhs == rhs;
        }
        public static bool equal(Int64 lhs, Int64 rhs)
        {
            return lhs == rhs;
        }
        public static bool equal(Int16 lhs, Int16 rhs)
        {
            return lhs == rhs;
        }
        public static bool equal(Single lhs, Single rhs)
        {
            // NaN is never equal to anything, itself included.
            return lhs == rhs;
        }
        public static bool equal(Double lhs, Double rhs)
        {
            return lhs == rhs;
        }
        public static bool equal(Decimal lhs, Decimal rhs)
        {
            // Decimal == ignores scale, so 1.0 and 1.00 are equal.
            return lhs == rhs;
        }

        public static bool lower(String lhs, String rhs)
        {
            // CompareTo uses the current culture rather than ordinal order. A null rhs sorts
            // before any string and gives false here, while a null lhs throws.
            return lhs.CompareTo(rhs) < 0;
        }
        public static bool lower(DateTime lhs, DateTime rhs)
        {
            return lhs < rhs;
        }
        public static bool lower(Byte lhs, Byte rhs)
        {
            return lhs < rhs;
        }
        public static bool lower(Char lhs, Char rhs)
        {
            return lhs < rhs;
        }
        public static bool lower(Int32 lhs, Int32 rhs)
        {
            return lhs < rhs;
        }
        public static bool lower(Int64 lhs, Int64 rhs)
        {
            return lhs < rhs;
        }
        public static bool lower(Int16 lhs, Int16 rhs)
        {
            return lhs < rhs;
        }
        public static bool lower(Single lhs, Single rhs)
        {
            // Any ordering comparison involving NaN is false, here and in the other Single and
            // Double overloads.
            return lhs < rhs;
        }
        public static bool lower(Double lhs, Double rhs)
        {
            return lhs < rhs;
        }
        public static bool lower(Decimal lhs, Decimal rhs)
        {
            return lhs < rhs;
        }

        public static bool greater(String lhs, String rhs)
        {
            // Same culture-aware rule as lower; a null rhs gives true.
            return lhs.CompareTo(rhs) > 0;
        }
        public static bool greater(DateTime lhs, DateTime rhs)
        {
            return lhs > rhs;
        }
        public static bool greater(Byte lhs, Byte rhs)
        {
            return lhs > rhs;
        }
        public static bool greater(Char lhs, Char rhs)
        {
            return lhs > rhs;
        }
        public static bool greater(Int32 lhs, Int32 rhs)
        {
            return lhs > rhs;
        }
        public static bool greater(Int64 lhs, Int64 rhs)
        {
            return lhs > rhs;
        }
        public static bool greater(Int16 lhs, Int16 rhs)
        {
            return lhs > rhs;
        }
        public static bool greater(Single lhs, Single rhs)
        {
            return lhs > rhs;
        }
        public static bool greater(Double lhs, Double rhs)
        {
            return lhs > rhs;
        }
        public static bool greater(Decimal lhs, Decimal rhs)
        {
            return lhs > rhs;
        }

        public static bool lequal(String lhs, String rhs)
        {
            // Culture-aware like lower, so two strings that compare as 0 pass here even when
            // equal, being ordinal, reports false.
            return lhs.CompareTo(rhs) <= 0;
        }
        public static bool lequal(DateTime lhs, DateTime rhs)
        {
            return lhs <= rhs;
        }
        public static bool lequal(Byte lhs, Byte rhs)
        {
            return lhs <= rhs;
        }
        public static bool lequal(Char lhs, Char rhs)
        {
            return lhs <= rhs;
        }
        public static bool lequal(Int32 lhs, Int32 rhs)
        {
            return lhs <= rhs;
        }
        public static bool lequal(Int64 lhs, Int64 rhs)
        {
            return lhs <= rhs;
        }
        public static bool lequal(Int16 lhs, Int16 rhs)
        {
            return lhs <= rhs;
        }
        public static bool lequal(Single lhs, Single rhs)
        {
            return lhs <= rhs;
        }
        public static bool lequal(Double lhs, Double rhs)
        {
            return lhs <= rhs;
        }
        public static bool lequal(Decimal lhs, Decimal rhs)
        {
            return lhs <= rhs;
        }

        public static bool nequal(String lhs, String rhs)
        {
            return lhs != rhs;
        }
        public static bool nequal(DateTime lhs, DateTime rhs)
        {
            return lhs != rhs;
        }
        public static bool nequal(Boolean lhs, Boolean rhs)
        {
            return !(lhs == rhs);
        }
        public static bool nequal(Byte lhs, Byte rhs)
        {
            return !(lhs == rhs);
        }
        public static bool nequal(Char lhs, Char rhs)
        {
            return !(lhs == rhs);
        }
        public static bool nequal(Int32 lhs, Int32 rhs)
        {
            return !(lhs == rhs);
        }
        public static bool nequal(Int64 lhs, Int64 rhs)
        {
            return !(lhs == rhs);
        }
        public static bool nequal(Int16 lhs, Int16 rhs)
        {
            return !(lhs == rhs);
        }
        public static bool nequal(Single lhs, Single rhs)
        {
            // Because this negates ==, NaN operands give true, the mirror of equal.
            return !(lhs == rhs);
        }
        public static bool nequal(Double lhs, Double rhs)
        {
            return !(lhs == rhs);
        }
        public static bool nequal(Decimal lhs, Decimal rhs)
        {
            return lhs != rhs;
        }

        public static bool gequal(String lhs, String rhs)
        {
            // Culture-aware like lower; a null rhs gives true and a null lhs throws.
            return lhs.CompareTo(rhs) >= 0;
        }
        public static bool gequal(DateTime lhs, DateTime rhs)
        {
            return lhs >= rhs;
        }
        public static bool gequal(Byte lhs, Byte rhs)
        {
            return lhs >= rhs;
        }
        public static bool gequal(Char lhs, Char rhs)
        {
            return lhs >= rhs;
        }
        public static bool gequal(Int32 lhs, Int32 rhs)
        {
            return lhs >= rhs;
        }
        public static bool gequal(Int64 lhs, Int64 rhs)
        {
            return lhs >= rhs;
        }
        public static bool gequal(Int16 lhs, Int16 rhs)
        {
            return lhs >= rhs;
        }
        public static bool gequal(Single lhs, Single rhs)
        {
            return lhs >= rhs;
        }
        public static bool gequal(Double lhs, Double rhs)
        {
            return lhs >= rhs;
        }
        public static bool gequal(Decimal lhs, Decimal rhs)
        {
            return lhs >= rhs;
        }

        public static bool positive(Byte lhs)
        {
            return lhs > 0;
        }
        public static bool positive(Char lhs)
        {
            // Every character except '\0' counts as positive.
            return lhs > '\0';
        }
        public static bool positive(Int64 lhs)
        {
            return lhs > 0;
        }
        public static bool positive(Int16 lhs)
        {
            return lhs > 0;
        }
        public static bool positive(Single lhs)
        {
            // NaN and negative zero both give false.
            return lhs > 0;
        }
        public static bool positive(Double lhs)
        {
            return lhs > 0;
        }
        public static bool positive(Decimal lhs)
        {
            return lhs > 0;
        }

        public static bool negative(Byte lhs)
        {
            return lhs < 0;
        }
        public static bool negative(Char lhs)
        {
            return lhs < '\0';
        }
        public static bool negative(Int64 lhs)
        {
            return lhs < 0;
        }
        public static bool negative(Int16 lhs)
        {
            return lhs < 0;
        }
        public static bool negative(Single lhs)
        {
            return lhs < 0;
        }
        public static bool negative(Double lhs)
        {
            return lhs < 0;
        }
        public static bool negative(Decimal lhs)
        {
            return lhs < 0;
        }

        #endregion
    }
}
