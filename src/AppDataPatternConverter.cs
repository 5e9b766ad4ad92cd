/*
 * Writes the machine-wide common application data folder path into log4net pattern output,
 * ignoring the state argument.
 */
using log4net.Util;
using System;
using System.IO;


namespace FTKiosk
{
  public class AppDataPatternConverter : PatternConverter
  {
    protected override void Convert(System.IO.TextWriter writer, object state)
    {
      string appData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
      writer.Write(appData);
    }
  }
}
