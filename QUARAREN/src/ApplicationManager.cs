namespace QUARAREN
{
  /// <summary>
  /// Handles information and events that need to occur for the look of the simulation.
  /// </summary>
  public class ApplicationManager : Disposable
  {
    /// <summary>
    /// The name of the application.
    /// </summary>
    static string applicationName;

    /// <summary>
    /// The directory of the application.
    /// </summary>
    static string applicationDirectory;

    /// <summary>
    /// Logging object to access across the application.
    /// </summary>
    static Logger logger;

    /// <summary>
    /// Whether the simulation is running.
    /// </summary>
    public static bool IsRunning = false;

    /// <summary>
    /// Whether the simulation is in an error state.
    /// </summary>
    public static bool ErrorState = false;

    /// <summary>
    /// Getter for the logging instance.
    /// </summary>
    public static Logger Logger
    {
      get
      {
        return logger;
      }
    }

    /// <summary>
    /// Basic constructor.
    /// </summary>
    public ApplicationManager(string applicationName_,
                              string applicationDirectory_,
                              Logger logger)
      : base (true)
    {
      // These fields are static, so every new instance overwrites the name, directory and logger
      // for the whole application.
      applicationName = applicationName_;
      applicationDirectory = applicationDirectory_;
      // IsRunning turns true on construction, not on Initialize.
      IsRunning = true;

      // The class name is needed here because the parameter logger hides the static field.
      ApplicationManager.logger = logger;
    }

    /// <summary>
    /// Disposal code.
    /// </summary>
    protected override void DisposeObject()
    {
      // Disposing any instance clears IsRunning for all; because the base is built with true, the
      // finalizer also does this if Dispose is never called.
      IsRunning = false;
      base.DisposeObject();
    }

    /// <summary>
    /// Getter for the application's directory.
    /// </summary>
    public static string ApplicationDirectory
    {
      get
      {
        return applicationDirectory;
      }
    }
  }
}
