/*
 * Carries both sides of writing signatures to a file. The request gives the signature byte arrays,
 * a file name, a transaction number and a register number. The result gives back the file path and
 * whether the write happened.
 */
using System.Collections.Generic;

namespace CyraVel.Activities.Support.DTO.Hooks.Helpers
{
    public class SignatureWriterRequest
    {
        private List<byte[]> _signatures;

        /// <summary>
        /// Get or Set Signatures.
        /// </summary>
        public List<byte[]> Signatures
        {
            get { return _signatures; }
            set { _signatures = value; }
        }

       
        private string _signatureFileName;

        public string SignatureFileName
        {
            get { return _signatureFileName; }
            set { _signatureFileName = value; }
        }

        /// <summary>
        /// The transaction number is held as a double, not an integer.
        /// </summary>
        private double _trnNumber;

        public double TransactionNumber
        {
            get { return _trnNumber; }
            set { _trnNumber = value; }
        }

        private int _reg;

        public int Register
        {
            get { return _reg; }
            set { _reg = value; }
        }
    }

    public class SignatureWriterResult
    {
        private string _filePath;
        
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        private bool _wroteSignatureToFile;

        /// <summary>
        /// False until a writer sets it, so an untouched result reads as no file written.
        /// </summary>
        public bool WroteSignatureToFile
        {
            get { return _wroteSignatureToFile; }
            set { _wroteSignatureToFile = value; }
        }
      
    }
}
