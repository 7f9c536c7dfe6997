/*
 * Shows validation results on per-field listeners kept in a Hashtable keyed by field key.
 * mapErrosIntoLabels first clears every listener. It then appends each BeanFieldError's message to
 * the listener for its fieldKey, joining messages with newlines. displayError does the same for a
 * single error without clearing. Every Hashtable value must be a BeanFieldErrorListener, or the
 * foreach casts throw.
 */
using System;
using System.Collections;
using Belsavio.Validation;

namespace Belsavio.Util
{
    public class ValidationErrorUtils
    {
        public static bool hasAnyError(Hashtable errorMap)
        {
            // Judges by error text, whereas getErrorCount judges by visibility, so a listener with
            // text that is hidden counts here but not there.
            foreach (BeanFieldErrorListener bfe in errorMap.Values)
            {
                if (bfe.getErrorText().Length > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public static int getErrorCount(Hashtable errorMap)
        {
            int count = 0;
            foreach (BeanFieldErrorListener bfe in errorMap.Values)
            {
                if (bfe.isErrorVisible())
                {
                    count++;
                }
            }
            return count;
        }

        public static void clearErrors(Hashtable errorLabels)
        {
            foreach (BeanFieldErrorListener errorListener in errorLabels.Values)
            {
                errorListener.setErrorText("");
                errorListener.setErrorVisible(false);
            }
        }

        public static bool displayError(Hashtable errorLabels, BeanFieldError bfe)
        {
            // Hashtable returns null for a missing key, so an error for an unmapped field changes
            // nothing and yields false.
            BeanFieldErrorListener errorListener = (BeanFieldErrorListener)errorLabels[bfe.fieldKey];
            if (errorListener != null)
            {
                String currentError = errorListener.getErrorText();
                if (currentError.Length > 0)
                {
                    // Example: existing "Required" plus message "Too short" gives "Required\nToo
                    // short".
                    errorListener.setErrorText(currentError + "\n" + bfe.message);
                }
                else
                {
                    errorListener.setErrorText(bfe.message);
                }
                errorListener.setErrorVisible(true);
                return true;
            }
            return false;
        }

        public static bool mapErrosIntoLabels(Hashtable errorLabels, ArrayList errors)
        {
            // Clearing first keeps messages from an earlier validation run from piling up.
            ValidationErrorUtils.clearErrors(errorLabels);

            if (errors.Count > 0)
            {
                bool showInvalidDataMessageBox = false;
                foreach (BeanFieldError bfe in errors)
                {
                    BeanFieldErrorListener bfel = (BeanFieldErrorListener)errorLabels[bfe.fieldKey];
                    if (bfel != null)
                    {
                        String currentError = bfel.getErrorText();
                        if (currentError.Length > 0)
                        {
                            bfel.setErrorText(currentError + "\n" + bfe.message);
                        }
                        else
                        {
                            bfel.setErrorText(bfe.message);
                        }
                        bfel.setErrorVisible(true);
                        showInvalidDataMessageBox = true;
                    }
                }

                // True when at least one error reached a listener; when every error's key is
                // unmapped the result is false.
                return showInvalidDataMessageBox;
            }
            return false;    
        }
    }
}
