/*
 * Runs a batch script built from a template. Placeholders of the form $(Name) are filled from the
 * public string properties of an argument object, the text is written to a temporary .bat file,
 * and the file is run hidden with both output streams captured. ExecuteScript returns standard
 * output and throws with the captured error and output text when the exit code is not zero. It
 * tries to delete the temporary file in every case. GetArgumentsNames lists the placeholders that
 * a given argument type can fill.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

using TBS;
using TBS.IO;
using TBS.User;
using TBS.Utils;

namespace LSACreator
{
    public static class ScriptManager
    {
        // args types:
        //  $(Param)

        public static String ExecuteScript(String scriptTemplate, Object scriptArguments)
        {
            String stdOut = null;
            String stdErr = null;
            String tempFilePath = null;

            try
            {
                String script = ParseScriptTemplate(scriptTemplate, scriptArguments);
                tempFilePath = PathHelper.GetTempFileName(".bat");
                File.WriteAllText(tempFilePath, script);

                Process process = new Process()
                {
                    StartInfo = new ProcessStartInfo(tempFilePath)
                    {
                        WindowStyle = ProcessWindowStyle.Hidden,
                        CreateNoWindow = true,
                        ErrorDialog = false,
                        UseShellExecute = false,
                        RedirectStandardError = true,
                        RedirectStandardOutput = true
                    }
                };

                process.Start();
                // Standard error is read asynchronously while standard output is read to the end,
                // so a script that fills the error pipe cannot stall while this side waits on the
                // other stream.
                System.Threading.Tasks.Task<String> stdErrReading = process.StandardError.ReadToEndAsync();
                stdOut = process.StandardOutput.ReadToEnd();
                stdErr = stdErrReading.Result;
                // Both streams have already ended, so this only waits for the process to finish
                // and set ExitCode.
                process.WaitForExit();

                if (process.ExitCode != 0)
                {
                    StringBuilder messageBuilder = new StringBuilder();

                    if (!String.IsNullOrWhiteSpace(stdErr))
                    {
                        messageBuilder.AppendLine("Script error message:");
                        messageBuilder.AppendLine(stdErr);
                    }
                    messageBuilder.Append("Script output:");
                    messageBuilder.AppendLine(stdOut);
                    throw new Exception(messageBuilder.ToString());
                }
            }
            finally
            {
                // Deletion failures are ignored so that they do not replace the script's own
                // result or exception.
                if (tempFilePath != null)
                {
                    try
                    {
                        File.Delete(tempFilePath);
                    }
                    catch { }
                }
            }

            return stdOut;
        }

        /// <summary>
        /// Substitutes only properties of type String, and a null value becomes empty text;
        /// template "copy $(Src) $(Dst)" with Src "a.txt" and Dst null gives "copy a.txt ".
        /// </summary>
        private static String ParseScriptTemplate(String scriptTemplate, Object scriptArguments)
        {
            String result = scriptTemplate;

            foreach (PropertyInfo property in scriptArguments.GetType().GetProperties())
            {
                if (property.PropertyType == typeof(String))
                {
                    String search = String.Format("$({0})", property.Name);
                    String replace = property.GetValue(scriptArguments, null) as String ?? String.Empty;

                    result = result.Replace(search, replace);
                }
            }

            // Any $(...) still left, such as one naming a non-string or unknown property, raises a
            // UserException carrying that placeholder. Only the first leftover is reported, and a
            // "$(" with no closing parenthesis after it passes through.
            Int32 invalidPartStart = result.IndexOf("$(");

            if (invalidPartStart >= 0)
            {
                Int32 invalidPartEnd = result.IndexOf(')', invalidPartStart + 1);

                if (invalidPartEnd > invalidPartStart)
                {
                    String invalidPathPart = result.Substring(invalidPartStart, invalidPartEnd - invalidPartStart + 1);
                    throw new UserException(ExceptionNames.InvalidScriptArgumentNameF.ErrorSafeFormat(invalidPathPart));
                }
            }
            return result;
        }

        /// <summary>
        /// Builds names with the same rule as ParseScriptTemplate, so each listed placeholder is
        /// one that the template parser replaces.
        /// </summary>
        public static String[] GetArgumentsNames(Type scriptArgumentsType)
        {

            Guard.ArgumentNotNull(scriptArgumentsType, "scriptArgumentsType");

            List<String> result = new List<String>();

            foreach (PropertyInfo property in scriptArgumentsType.GetProperties())
            {
                if (property.PropertyType == typeof(String))
                {
                    result.Add(String.Format("$({0})", property.Name));
                }
            }

            return result.ToArray();
        }
    }
}
