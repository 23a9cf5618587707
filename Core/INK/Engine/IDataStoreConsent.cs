/*
 * Declares storage for consent: checking and writing a company's activation, and logging a
 * per-claim warranty.
 */
using System;

namespace INK.Engine
{
    public interface IDataStoreConsent
    {
        bool IsActivated(short firma);
        bool WriteActivation(short firma, ConsentActivationResult result);
        bool WriteWarranty(string checkboxId, string claimId, DateTime? defaultSince);
    }
}
