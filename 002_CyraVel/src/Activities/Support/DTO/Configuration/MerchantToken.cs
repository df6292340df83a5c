/*
 * Holds a pair of configuration strings: Id is backed by the tenderId field and Name by the token
 * field. Both are plain stored values with no checks, so null or empty strings pass through
 * unchanged.
 */
using Newtonsoft.Json.Linq;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Support.DTO.Configuration
{
    public class MerchantToken
    {
        private string tenderId;
        private string token;

        public string Id { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return tenderId;
 }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { tenderId = value;
 }
        }

        public string Name { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return token;
 }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { token = value;
 }
        }
    }
}
