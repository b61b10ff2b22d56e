/*
 * Database entity for a licence row, keyed by activation code, with an expiry date and an owner
 * account identifier.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DXPAppServerRegistry.Models
{
    // This class is a database entity!
    public class ASR_License
    {
        [Key]
        public string ActivationCode { get; set; }
        public DateTime ExpiryDate { get; set; }
        public String OwnerAccountGUID { get; set; }
    }
}
