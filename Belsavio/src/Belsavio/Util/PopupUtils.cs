/*
 * Shows modal message boxes for errors, warnings, information and yes/no confirmations, each in
 * two overloads: one without an owner and one taking an IWin32Window owner. The "globalized"
 * variants treat their string arguments as keys and resolve them through LanguageConfig.GetString,
 * while the plain variants show the text as given. Error and warning captions always come from the
 * "popup-error" and "popup-warning" keys. The removal, discard and exit confirmations all funnel
 * into confirmGlobalizedPopup with fixed key pairs.
 */
using System.Windows.Forms;

namespace Belsavio.Util
{
    public class PopupUtils
    {
        /// <summary>
        /// Shows the message verbatim under the localized error caption, with the Hand (error) icon
        /// and a single OK button, and returns once the user dismisses it.
        /// </summary>
        public static void errorStringPopup ( string errorMessage )
        {
            string caption = Globalization.LanguageConfig.GetString ( "popup-error" );
            MessageBox.Show ( errorMessage,
                              caption,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Hand );
        }

        /// <summary>
        /// Same as the ownerless overload, except the box is shown with win as its owner window.
        /// </summary>
        public static void errorStringPopup ( IWin32Window win, string errorMessage )
        {
            string caption = Globalization.LanguageConfig.GetString ( "popup-error" );
            MessageBox.Show ( win, errorMessage,
                              caption,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Hand );
        }

        /// <summary>
        /// Both the message and the caption are looked up, so the argument must be a resource key,
        /// not display text.
        /// </summary>
        public static void globalizedErrorStringPopup ( string errorMessageKey )
        {
            string message = Globalization.LanguageConfig.GetString ( errorMessageKey );
            string caption = Globalization.LanguageConfig.GetString ( "popup-error" );
            MessageBox.Show ( message,
                              caption,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Hand );
        }

        /// <summary>
        /// Owner variant of the key-based error popup; win only sets the owner, the lookups are
        /// identical.
        /// </summary>
        public static void globalizedErrorStringPopup ( IWin32Window win, string errorMessageKey )
        {
            string message = Globalization.LanguageConfig.GetString ( errorMessageKey );
            string caption = Globalization.LanguageConfig.GetString ( "popup-error" );
            MessageBox.Show ( win, message,
                              caption,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Hand );
        }

        /// <summary>
        /// Uses the Exclamation icon and the localized warning caption; the text itself is shown
        /// unchanged.
        /// </summary>
        public static void warningStringPopup ( string warningMessage )
        {
            string caption = Globalization.LanguageConfig.GetString ( "popup-warning" );
            MessageBox.Show ( warningMessage,
                              caption,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Exclamation );
        }

        /// <summary>
        /// Owner variant of warningStringPopup.
        /// </summary>
        public static void warningStringPopup ( IWin32Window win, string warningMessage )
        {
            string caption = Globalization.LanguageConfig.GetString ( "popup-warning" );
            MessageBox.Show ( win,
                              warningMessage,
                              caption,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Exclamation );
        }

        /// <summary>
        /// The argument is a key; both it and the fixed "popup-warning" caption are resolved before
        /// the box opens.
        /// </summary>
        public static void globalizedWarningStringPopup ( string warningMessageKey )
        {
            string message = Globalization.LanguageConfig.GetString ( warningMessageKey );
            string caption = Globalization.LanguageConfig.GetString ( "popup-warning" );
            MessageBox.Show ( message,
                              caption,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Exclamation );
        }

        /// <summary>
        /// Owner variant of the key-based warning popup.
        /// </summary>
        public static void globalizedWarningStringPopup ( IWin32Window win, string warningMessageKey )
        {
            string message = Globalization.LanguageConfig.GetString ( warningMessageKey );
            string caption = Globalization.LanguageConfig.GetString ( "popup-warning" );
            MessageBox.Show ( win,
                              message,
                              caption,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Exclamation );
        }

        /// <summary>
        /// Unlike the error and warning forms, the caption is not fixed: the caller passes a key
        /// for it too. The Asterisk icon marks the box as informational.
        /// </summary>
        public static void globalizedInfoPopup ( string infoMessageKey,
                                                 string infoTitleKey )
        {
            string message = Globalization.LanguageConfig.GetString ( infoMessageKey );
            string caption = Globalization.LanguageConfig.GetString ( infoTitleKey );
            MessageBox.Show ( message,
                              caption,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Asterisk );
        }

        /// <summary>
        /// Owner variant of globalizedInfoPopup, with the same two lookups.
        /// </summary>
        public static void globalizedInfoPopup ( IWin32Window win,
                                                 string infoMessageKey,
                                                 string infoTitleKey )
        {
            string message = Globalization.LanguageConfig.GetString ( infoMessageKey );
            string caption = Globalization.LanguageConfig.GetString ( infoTitleKey );
            MessageBox.Show ( win,
                              message,
                              caption,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Asterisk );
        }

        /// <summary>
        /// No lookup at all: both strings are shown exactly as passed, so the caller is responsible
        /// for any translation.
        /// </summary>
        public static void infoPopup ( string infoString,
                                       string titleString )
        {
            MessageBox.Show ( infoString,
                              titleString,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Asterisk );
        }

        /// <summary>
        /// Owner variant of infoPopup.
        /// </summary>
        public static void infoPopup ( IWin32Window win,
                                       string infoString,
                                       string titleString )
        {
            MessageBox.Show ( win,
                              infoString,
                              titleString,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Asterisk );
        }

        /// <summary>
        /// Resolves both keys, then shows Yes and No buttons with the Warning icon. Returns true
        /// only when the result is Yes; any other result counts as a refusal.
        /// </summary>
        public static bool confirmGlobalizedPopup ( string textKey, string captionKey )
        {
            string message = Globalization.LanguageConfig.GetString ( textKey );
            string caption = Globalization.LanguageConfig.GetString ( captionKey );
            DialogResult result;

            // Displays the MessageBox.
            result = MessageBox.Show ( message,
                                       caption,
                                       MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Warning );
            return ( ( result == DialogResult.Yes ) );
        }

        /// <summary>
        /// Owner variant of confirmGlobalizedPopup, returning the same true-only-on-Yes answer.
        /// </summary>
        public static bool confirmGlobalizedPopup ( IWin32Window win, string textKey, string captionKey )
        {
            string message = Globalization.LanguageConfig.GetString ( textKey );
            string caption = Globalization.LanguageConfig.GetString ( captionKey );
            DialogResult result;

            // Displays the MessageBox.
            result = MessageBox.Show ( win, message,
                                       caption,
                                       MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Warning );

            return ( ( result == DialogResult.Yes ) );
        }

        /// <summary>
        /// Asks the user to confirm a removal with the fixed removal key pair; true means the user
        /// agreed.
        /// </summary>
        public static bool confirmRemovePopup ()
        {
            return confirmGlobalizedPopup ( "popup-confirm-removal-text",
                                            "popup-confirm-removal-caption" );
        }

        /// <summary>
        /// Owner variant of the removal confirmation.
        /// </summary>
        public static bool confirmRemovePopup ( IWin32Window win )
        {
            return confirmGlobalizedPopup ( win, "popup-confirm-removal-text",
                                            "popup-confirm-removal-caption" );
        }

        /// <summary>
        /// Asks the user to confirm discarding changes with the fixed discard key pair; true means
        /// discard.
        /// </summary>
        public static bool confirmDiscardPopup ()
        {
            return confirmGlobalizedPopup ( "popup-confirm-discard-text",
                                            "popup-confirm-discard-caption" );
        }

        /// <summary>
        /// Owner variant of the discard confirmation.
        /// </summary>
        public static bool confirmDiscardPopup ( IWin32Window win )
        {
            return confirmGlobalizedPopup ( win, "popup-confirm-discard-text",
                                            "popup-confirm-discard-caption" );
        }

        /// <summary>
        /// Asks the user to confirm leaving the application with the exit key pair; true means
        /// exit.
        /// </summary>
        public static bool confirmExitPopup ()
        {
            return confirmGlobalizedPopup ( "popup-exit-text",
                                            "popup-exit-caption" );
        }

        /// <summary>
        /// Owner variant of the exit confirmation.
        /// </summary>
        public static bool confirmExitPopup ( IWin32Window win )
        {
            return confirmGlobalizedPopup ( win, "popup-exit-text",
                                            "popup-exit-caption" );
        }
    }
}
