using System;
using NorvoFen.Domain.Entities;

namespace NorvoFen.Domain.Contracts.Data
{
    public interface IMembershipDao : IDao<Membership, Guid>
    {
    }
}
