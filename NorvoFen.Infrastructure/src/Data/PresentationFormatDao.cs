/*
 * Data access for PresentationFormat entities, adding one bulk update that runs the NHibernate
 * named query of that name from the mappings.
 */
using System;
using NHibernate;
using NorvoFen.Domain.Contracts.Data;
using NorvoFen.Domain.Entities;
using Spring.Data.NHibernate.Generic.Support;

namespace NorvoFen.Infrastructure.Data
{
   public class PresentationFormatDao : Dao<PresentationFormat, Guid>, IPresentationFormatDao
   {
      public void UpdatePresentationFormatAggregates()
      {
         IQuery query = Session.GetNamedQuery("UpdatePresentationFormatAggregates");
         // The affected-row count returned here is discarded.
         query.ExecuteUpdate();
      }

   }
}
