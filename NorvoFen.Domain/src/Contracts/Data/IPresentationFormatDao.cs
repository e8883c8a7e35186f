using System;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Domain.Contracts.Data
{
    public interface IPresentationFormatDao : IDao<PresentationFormat, Guid>
    {
        /// <summary>
        /// Updates the PresentationFormats's pre-computed price aggregates
        /// (last known, max, etc). Run this method for these aggregates to
        /// be updated.
        /// </summary>
        void UpdatePresentationFormatAggregates();
    }
}
