/*
 * Profile service that adds login tracing to the generic get and save-or-update operations.
 */
using System;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Domain.Contracts.Services
{
    public interface IProfileService : IEntityService<NorvoFenProfile, Guid>
    {
		void TraceLogin(Guid uid);
    }
}
