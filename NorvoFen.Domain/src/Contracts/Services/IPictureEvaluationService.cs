/*
 * Turns a picture into typed texts, or already-read strings into product matches, each tied to a
 * latitude and longitude.
 */
using System.Collections.Generic;
using NorvoFen.Domain.Model;

namespace NorvoFen.Domain.Contracts.Services
{
    public interface IPictureEvaluationService
    {
        List<PictureText> EvaluatePicture(byte[] picture, decimal latitude, decimal longitude);
        List<PictureEvaluationResult> EvaluateStrings(List<string> information, decimal latitude, decimal longitude);
    }
}
