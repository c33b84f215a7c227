using System;

namespace GDRomExplorer.Others {
  /// <summary>
  /// Hands the application status messages to whoever listens, e.g. the main window's status bar.
  /// </summary>
  public static class AppStatus {

    public delegate void AppStatusUpdateEventHandler( String message );

    public static event AppStatusUpdateEventHandler OnAppStatusUpdate;

    public static void NotifyNewAppStatus( String message ) {
      AppStatusUpdateEventHandler handler = OnAppStatusUpdate;
      if ( handler != null ) {
        handler( message );
      }
    }
  }
}
