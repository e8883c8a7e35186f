/*
 * A candidate product matched from picture strings, with its match score.
 */
using System;

namespace NorvoFen.Domain.Model
{
    public class PictureEvaluationResult
    {
        public Guid ProductId { get; set; }
        public decimal ResultMatch { get; set; }
    }
}
