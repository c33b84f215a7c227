using System;
using System.Resources;
using System.Text;
using SEGATools.UserProcess;

namespace GDRomExplorer.Others {
  /// <summary>
  /// Convert object UserProcessWaitingForUserConsentEventArgs to readable string (User Message).
  /// </summary>
  public class UserProcessEventArgsConverter  {

    /// <summary>
    /// Caps how many file names a conflict message lists; as a public static field, a change
    /// applies to every later message.
    /// </summary>
    public static int MaximumNumberOfLinesToDisplay = 10;

    /// <summary>
    /// To formated string.
    /// </summary>
    /// <param name="eventArgs">The event arguments.</param>
    /// <param name="resourceManager">The resource manager.</param>
    /// <returns></returns>
    public static String ToFormatedString( UserProcessWaitingForUserConsentEventArgs eventArgs, ResourceManager resourceManager ) {

      // NOTE: UserProcessWaitingForUserConsentFileConflictEventArgs must be tested before UserProcessWaitingForUserConsentEventArgs!
      // Since UserProcessWaitingForUserConsentFileConflictEventArgs is a sub class of UserProcessWaitingForUserConsentEventArgs
      if ( eventArgs is UserProcessWaitingForUserConsentFileConflictEventArgs ) {
        return FileConflictEventArgs.ToFormatedString( eventArgs, resourceManager );
      } else {
        return DefaultWaitForUserConsentEventArgs.ToFormatedString( eventArgs, resourceManager );
      }
    }

    /// <summary>
    /// Default user confirmation message.
    /// </summary>
    private static class DefaultWaitForUserConsentEventArgs {

      public static String ToFormatedString( UserProcessWaitingForUserConsentEventArgs eventArgs, ResourceManager resourceManager ) {

        String str = resourceManager.GetString( eventArgs.QuestionContentResourceName );

        // Without arguments the resource text is returned unformatted, so braces in it need no
        // escaping.
        if ( eventArgs.HasStringArguments ) {
          str = String.Format( str, eventArgs.QuestionContentArgs );
        }

        return str;
      }
    }

    /// <summary>
    /// File conflict user confirmation message.
    /// </summary>
    private static class FileConflictEventArgs {

      public static String ToFormatedString( UserProcessWaitingForUserConsentEventArgs eventArgs, ResourceManager resourceManager ) {

        // The whole file list goes in as one format argument, so the resource text places it with
        // {0}.
        return String.Format( resourceManager.GetString( eventArgs.QuestionContentResourceName ),
            CreateFileList( eventArgs.QuestionContentArgs, MaximumNumberOfLinesToDisplay ) );
      }

      private static String CreateFileList( String[] files, int MaximumNumberOfFilesToDisplay ) {

        StringBuilder sb = new StringBuilder();
        // Example: 12 files with a cap of 10 give ten "- name" lines plus "- etc."; an empty array
        // gives an empty string.
        int max = Math.Min( MaximumNumberOfFilesToDisplay, files.Length );

        for ( int i = 0; i < max; i++ ) {
          String file = files[i];
          sb.Append( "- " ).Append( file ).Append( "\n" );
        }

        if ( max < files.Length ) {
          sb.Append( "- etc." ).Append( "\n" );
        }

        return sb.ToString();
      }
    }
  }
}
