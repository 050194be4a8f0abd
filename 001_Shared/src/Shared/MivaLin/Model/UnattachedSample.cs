/*
 * A weighed sample with a barcode and sampler id; the parameterless constructor lets deserializers
 * create it.
 */
using System;

namespace Shared.MivaLin.Model
{
    public class UnattachedSample
    {
        public UnattachedSample() { }

        public UnattachedSample(double weight, String barcode, long samplerId)
		{
            this.weight = weight;
            this.barcode = barcode;
            this.samplerId = samplerId;
        }

		public double weight { get; set; }
        public String barcode { get; set; }
        /// <summary>
        /// Nullable even though the three-argument constructor always assigns it.
        /// </summary>
        public long? samplerId { get; set; }
    }
}
