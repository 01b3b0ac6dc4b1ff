namespace QUARAREN
{
  using System;

  /// <summary>
  /// The Disposable class is an abstract class that handles the construction/destruction process for IDisposable patern implemetations.
  /// </summary>
  public abstract class Disposable : IDisposable
  {
    #region Variables

    /// <summary>
    /// Whether to call dispose on the destructor of the class.
    /// </summary>
    readonly bool disposeOnDestructor;

    /// <summary>
    /// Whether the class has been disposed.
    /// </summary>
    bool disposed;

    /// <summary>
    /// Whether the class has been initialized.
    /// </summary>
    bool initialized;

    #endregion

    #region Properties

    /// <summary>
    /// Whether the object has been disposed.
    /// </summary>
    public bool Disposed
    {
      get
      {
        return this.disposed;
      }
    }

    /// <summary>
    /// Whether the object has been initalized.
    /// </summary>
    public bool Initialized
    {
      get
      {
        return initialized;
      }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Protected constructor for use by derived classes.
    /// </summary>
    /// <param name="disposeOnDestructor">Whether to dipose the object on destruction.  Defaults to false.</param>
    protected Disposable(bool disposeOnDestructor = false)
    {
      this.disposeOnDestructor = disposeOnDestructor;
    }

    /// <summary>
    /// Object idiom destructor.
    /// </summary>
    ~Disposable()
    {
      // The finalizer runs Dispose only when the constructor flag was set, so subclasses that pass
      // false get no clean-up from the garbage collector.
      if (disposeOnDestructor)
        this.Dispose();
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Handles re-initialization.
    /// </summary>
    public void ReInitialize()
    {
      // Disposing first makes DisposeObject run before InitializeObject runs again, so each set-up
      // is paired with its own clean-up.
      if (initialized)
        this.Dispose();

      this.Initialize();
    }

    /// <summary>
    /// Initializes this object.
    /// </summary>
    public void Initialize()
    {
      if (!this.initialized)
      {
        try
        {
          this.InitializeObject();
          // The flags change only after InitializeObject returns; if it throws, initialized stays
          // false and a later Initialize call tries again.
          initialized = true;
          disposed = false;
        }
        catch (Exception e)
        {
          throw e;
        }
      }
    }

    /// <summary>
    /// Initialization code for derived classes.
    /// </summary>
    protected virtual void InitializeObject(){}

    /// <summary>
    /// Disposes of the object.
    /// </summary>
    public void Dispose()
    {
      // The disposed flag starts false, so Dispose on an object that was never initialized still
      // runs DisposeObject once.
      if (!this.disposed)
      {
        try
        {
          this.DisposeObject();
          // Clearing initialized lets Initialize run again after disposal, and setting disposed
          // makes repeated Dispose calls, including the finalizer's, do nothing.
          initialized = false;
          disposed = true;
        }
        catch (Exception e)
        {
          throw e;
        }
      }
    }

    /// <summary>
    /// Disposal code for derived classes.
    /// </summary>
    protected virtual void DisposeObject(){}

    #endregion
  }
}
