namespace ValnoLia.Client.PlanOptionCodes
{
  /// <summary>
  /// The entry point the service plan option editor finds by name: it hands out the plan option
  /// codes control of this part.
  /// </summary>
  public static class Facade
  {
    /// <summary>
    /// A new plan option codes control; the editor loads and saves its codes through
    /// IServicePlanCodesControl.
    /// </summary>
    public static System.Windows.Forms.Control GetControlInstance()
    {
      return new PlanOptionCodesControl();
    }
  }
}
