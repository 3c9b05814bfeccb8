/*
 * Defines the activation contract: an implementer is initialized with a customer and with untyped
 * activation data, then exposes the plan, carrier, line ID and serial number as read-only values,
 * and reports the end through the ActivationCompleted event.
 */
using System;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace MelreVex.Wireless.Client.Products
{
    public delegate void ActivationCompletedEventHandler(object sender, ActivationCompletedEventArgs e);
    public interface IActivation
    {
        event ActivationCompletedEventHandler ActivationCompleted;
        void Initialize(Customer customer);
        void InitializeActivation(object initializator);
        void InitializeActivationData(object initialActivation);
        /// <summary>
        /// Has the (object, EventArgs) shape, so it can be attached directly to any standard
        /// EventHandler event.
        /// </summary>
        void LoadScreen(object sender, EventArgs e);
        int iPlanID { get; }
        Int64 LineNumberID { get; }
        string SerialNumber { get; }
        ServicePlan ServicePlan { get; }
        Carrier Carrier { get; }

    }
}
