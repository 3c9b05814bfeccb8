/*
 * A plain holder for a carrier region: region name, carrier identifier, region id, default flag
 * and a list of markets. It fills the data object interfaces with empty update calls, a Merge that
 * always returns false and a StateChanged event it never raises.
 */
using System;
using System.Collections.Generic;
using MelreVex.Data;

namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
    public class CarrierRegionItem : ICloneable, IDataObject, ISystemObjectInfoIdentity
    {
        public event StateChangedHandler StateChanged;

        public string RegionName { get; set; }
        public string CarrierIdentifier { get; set; }
        public string RegionId { get; set; }
        public bool IsDefault { get; set; }
        public List<CarrierMarket> Markets { get; set; }
        public CarrierRegionItem(string regionName, string carrierIdentifier, string regionId, bool isDefault, List<CarrierMarket> markets)
        {
            this.RegionName = regionName;
            this.CarrierIdentifier = carrierIdentifier;
            this.RegionId = regionId;
            this.IsDefault = isDefault;
            this.Markets = markets;
        }

        public void BeginUpdate()
        {
        }

        public object Clone()
        {
            // The clone shares the same Markets list instance as the original.
            return new CarrierRegionItem(this.RegionName, this.CarrierIdentifier, this.RegionId, this.IsDefault, this.Markets);
        }

        public void EndUpdate()
        {
        }

        public int GetIdentity()
        {
            // Identity comes from the hash of RegionId, so two different region ids can give the
            // same identity, and a null RegionId throws.
            return this.RegionId.GetHashCode();
        }

        public bool Merge(object source)
        {
            // Copies nothing and always reports failure.
            return false;
        }
    }
}
