/*
 * Wraps one customer activation: its id, an ActivationData record and a collection of plan options
 * that points back to the activation. Loading and saving go through ServicePlanManager.Instance. A
 * shared Null object with id -1 and no options stands for an absent activation, and Create hands
 * out that same object for id -1 and a new instance for any other id.
 * ActivationPlanOptionDataCollection adds lookups by ServicePlanID and a typed array for saving.
 */
using System;



using MelreVex.Collections;

using MelreVex.Common;

using MelreVex.Wireless.Client;


using MelreVex.Wireless.Contract.ServicePlanManagements;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	public class CustomerActivation
	{

		private int _activationID;
		private ActivationData _activationData;
		private ActivationPlanOptionDataCollection _planOptions;

		
		/// <summary>
		/// Unlike the private constructor, this one does not copy activationID into ActivationData.
		/// </summary>
		internal CustomerActivation(int activationID, ActivationPlanOptionData[]	planOptions)
		{
			_activationID = activationID;
			_activationData = new ActivationData();
			
			_planOptions = new ActivationPlanOptionDataCollection(this);
			_planOptions.AddRange(planOptions);
		}

		/// <summary>
		/// Stores the id both in the field and in ActivationData, with an empty option collection.
		/// </summary>
		private CustomerActivation(int activationID)
		{
			_activationID = activationID;
			_activationData = new ActivationData();
			_activationData.ActivationID = activationID;
			_planOptions = new ActivationPlanOptionDataCollection(this);
		}

		/// <summary>
		/// Leaves every field null.
		/// </summary>
		private CustomerActivation()
		{
			
		}

		public ActivationData ItemData
		{
			get
			{
				return _activationData;
			}
		}

		public static bool Update(CustomerActivation actData)
		{
			// Sends the activation data together with an array of the current plan options; a null
			// argument throws.
			return ServicePlanManager.Instance.UpdateActivation(actData.ItemData, actData.CustomerPlanOptions.ToArray());
		}

		public static CustomerActivation GetByID(int activationID)
		{
			return ServicePlanManager.Instance.ActivationGetByID(activationID);
		}

		public ActivationPlanOptionDataCollection CustomerPlanOptions
		{
			get
			{
				return _planOptions;
			}
		}

		/// <summary>
		/// Creates <see cref="CustomerActivation.Null"/> element of  type
		/// <see cref="CustomerActivation"/> class
		/// </summary>
		/// <returns>Null-object</returns>
		private static CustomerActivation CreateNullActivation()
		{
			// Uses the internal constructor with id -1 and an empty option array.
			return new CustomerActivation(-1, new ActivationPlanOptionData[0]);
		}
		/// <summary>
		/// Represents the null-object of type <see cref="CustomerActivation"/> class
		/// </summary>
		public static CustomerActivation Null = CreateNullActivation();

		
		public static CustomerActivation Create(int activationID)
		{
			// Create(-1) returns the shared Null object, so it can be recognised by reference;
			// Create(42) returns a new activation whose ActivationData has ActivationID 42.
			if(Null._activationID == activationID)
			{
				return Null;
			}

			return new CustomerActivation(activationID);
		}
	}

	public class ActivationPlanOptionDataCollection : ListBase
	{
		/// <summary>
		/// The owning activation, set once in the constructor.
		/// </summary>
		private readonly CustomerActivation _activation;
		public ActivationPlanOptionDataCollection(CustomerActivation activation)
		{
			_activation = activation;
		}

		CustomerActivation OwnerActivation
		{
			get
			{
				return _activation;
			}
		}

		[Obsolete("When we using normal object model ,that method will be removed.")]
		public void AddRange(ActivationPlanOptionData[] datas)
		{
			// Array covariance lets the typed array pass as object[] without copying.
			object[] objs = datas;

			base.AddRange(objs);

		}

		/// <summary>
		/// Linear scan that matches on ServicePlanID and stops at the first hit.
		/// </summary>
		public bool Contains(int servicePlanOptionID)
		{
			foreach(ActivationPlanOptionData data in this)
			{
				if(data.ServicePlanID == servicePlanOptionID)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns the first entry whose ServicePlanID matches, or null if none does.
		/// </summary>
		public ActivationPlanOptionData FindBy(int servicePlanOptionID) 
		{
			foreach(ActivationPlanOptionData data in this)
			{
				if(data.ServicePlanID == servicePlanOptionID)
				{
					return data;
				}
			}
			return null;
		}

		public ActivationPlanOptionData[] ToArray()
		{
			// Typed snapshot of the collection, used by CustomerActivation.Update.
			return (ActivationPlanOptionData[])base.ToArray(typeof(ActivationPlanOptionData));
		}

	}
}
