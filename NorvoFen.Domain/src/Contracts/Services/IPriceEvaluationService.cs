/*
 * Rates a user-supplied price for a known price id at the given coordinates.
 */
using System;
using NorvoFen.Domain.Model;

namespace NorvoFen.Domain.Contracts.Services
{
    public interface IPriceEvaluationService
    {
        PriceEvaluationResult EvaluatePrice(Guid priceId, decimal userPrice, decimal latitude, decimal longitude); 
    }
}
