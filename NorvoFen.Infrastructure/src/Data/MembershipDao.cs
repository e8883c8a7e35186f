/*
 * Data access for Membership entities keyed by Guid, with only the generic Dao operations.
 */
using System;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Entities;
using NHibernate;
using NHibernate.Linq;
using Spring.Data.NHibernate.Generic.Support;

namespace NorvoFen.Infrastructure.Data
{
   public class MembershipDao : Dao<Membership, Guid>, IMembershipDao
   {
      
   }
}
