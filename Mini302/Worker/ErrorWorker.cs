/*
 * Builds error dialogs from a message with optional cause and remedy sections, or from Entity
 * Framework validation results, and shows them as modal WinForms message boxes titled with the
 * product name. ShowAndLogError writes the log entry before the dialog opens, so the entry exists
 * while the box is still showing; ShowValidationError only displays and does not log.
 */
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Forms;
using Pin.Tools;

using System;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Text;
using System.Windows.Forms;

namespace Pin.Mini302.Worker
{
    public static class ErrorWorker
    {
        public static void ShowAndLogError(string message, string ursache, string abhilfe, string logMessage = "", Exception exception = null)
        {
            // The log uses logMessage when it has non-whitespace text and otherwise the
            // user-facing message; for example, a call with logMessage "" logs message, together
            // with the exception, which may be null.
            TordaLia.Logger.Error(String.IsNullOrWhiteSpace(logMessage) ? message : logMessage, exception);
            var builder = new StringBuilder();
            builder.AppendLine(message);
            // The cause and remedy sections are each skipped when null or whitespace, so a call
            // with both empty shows only the message and the log-file hint.
            if (!String.IsNullOrWhiteSpace(ursache))
            {
                builder.AppendLine();
                builder.AppendLine("Mögliche Ursache:");
                builder.AppendLine(ursache);
            }
            if (!String.IsNullOrWhiteSpace(abhilfe))
            {
                builder.AppendLine();
                builder.AppendLine("Mögliche Abhilfe:");
                builder.AppendLine(abhilfe);
            }
            builder.AppendLine();
            builder.AppendLine("Der Fehler wurde in der Mini302-Protokolldatei \"Mini302Log.txt\" aufgezeichnet.");
            builder.AppendLine();
            MessageBox.Show(builder.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowValidationError(string text, DbEntityValidationResult error)
        {
            var builder = new StringBuilder();
            builder.AppendLine(text);
            // Each validation error becomes one bulleted line under the text; an empty
            // ValidationErrors collection leaves only the text.
            foreach (DbValidationError validationError in error.ValidationErrors)
            {
                builder.AppendLine("-  " + validationError.ErrorMessage);
            }
            builder.AppendLine(); // Trennzeichen einfügen
            MessageBox.Show(builder.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
