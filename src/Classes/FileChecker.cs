/*
 * Checks the export path typed into a text box and returns whether it can be used. The box is
 * tinted MistyRose when the check fails and reset to the window colour when it passes. The text
 * must be non-empty and its directory must exist. The user is asked before an existing versioned
 * name is reused, and the file name must pass the export instance's rule. The ref flag keeps the
 * user's consent across calls so the question is asked at most once.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Transformation.Export;

using FIBUGUI.CustomControls;

namespace FIBUGUI.Classes
{
	/// <summary>
	/// Helferklasse zum Prüfen von Dateinamen.
	/// </summary>
	public class FileChecker
	{
		#region Methods

        /// <param name="overwrite">Es kann sein, dass man ein Update-Import-File machen will. 
        /// Dann würde aber immer nachgefragt. Deshalb ist dieser Boolean für die Schlaufe,
        /// ob gefragt werden darf.</param>
        public static bool ValidateExportFile( TextBox outputFile, ToolTip toolTip, ref bool overwrite )
        {
            // Starts true; each failing branch sets it false, and the final colour is derived from
            // it.
            bool valid = true;
			if ( outputFile.Text.Length > 0 )
			{
                try
                {
					// A bare name such as "out.txt" gives an empty directory, which
					// Directory.Exists rejects, so a full path is required.
					if ( Directory.Exists( Path.GetDirectoryName( outputFile.Text ) ) )
					{
                        FileVersionHandler versionHandler = new FileVersionHandler();
						// Asks only when the versioned name differs from the typed one and no
						// earlier consent was given.
						if ( versionHandler.GetVersionedFullFilename( outputFile.Text ) 
							!= outputFile.Text && !overwrite )
						{
							// Warning for File-Overwrite
							if ( MessageBox.Show( FIBUExport.Resources.Resource.GetString( "S050" ),
								FIBUExport.Resources.Resource.GetString( "S545" ),
								MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.No )
							{
								// Declining the overwrite replaces the text with the versioned
								// name rather than failing the check.
								outputFile.Text = versionHandler.GetVersionedFullFilename( outputFile.Text );
							}
                            else
                            {
                                // Recording consent here suppresses the question on later
                                // validations of the same box.
                                overwrite = true;
                            }
						}
						// Check Filename-Restrictions
                        string errorMsg;
                        // Runs even after the rename above, so the versioned name is checked too.
                        if ( !ExportHelper.Instance.getExportInstance().validateFilename( Path.GetFileName( outputFile.Text ), out errorMsg ) )
                        {
                            // With a tooltip the error is shown quietly on the box; without one it
                            // pops up as a message box.
                            if ( toolTip != null )
                            {
                                toolTip.SetToolTip( outputFile, errorMsg );
                            }
                            else
                            {
                                MessageBox.Show( errorMsg, FIBUExport.Resources.Resource.GetString( "S263" ),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error );
                            }
                            valid = false;
                        }
                    }
					else
					{
                        valid = false;
					}
                }
                catch
                {
                    // Any exception from path parsing or the checks counts as invalid instead of
                    // propagating.
                    valid = false;
                }
			}
			else
			{
                valid = false;
			}
			outputFile.BackColor = ( valid ? SystemColors.Window : Color.MistyRose );
            return valid;
		}

		#endregion
	}
}
