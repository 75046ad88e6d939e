using System;

namespace CSharp2U2AssemblyImporter.AIExceptions
{
    /// <summary>
    /// Common base class for exceptions from the Assembly Improter components
    /// </summary>
    public class CAIException : Exception
    {
        /// <summary>
        /// Exception wrapped
        /// </summary>
        private Exception _Data;
        /// <summary>
        /// Initialisation by another exception
        /// </summary>
        /// <param name="e">exception to wrap</param>
        public CAIException(Exception e)
        {
            // The wrapped exception is kept only in this field and is not passed to the base
            // Exception, so Message and InnerException do not reflect it; read TextMessage
            // instead.
            _Data = e;
        }
        /// <summary>
        /// Property to get message as a string
        /// </summary>
        public string TextMessage
        {
            get
            {
                // A null wrapped exception yields an empty string instead of throwing.
                if (_Data != null)
                {
                    // ToString includes the exception type, message and stack trace, not only the
                    // message text.
                    return _Data.ToString();
                }
                return "";
            }
        }
    }
    /// <summary>
    /// Base class for exceptions from Assembly Importer Parser component
    /// </summary>
    public class CAIParserException : CAIException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="e">Wrapped exception</param>
        public CAIParserException(Exception e)
            :
            base (e) { }
    }
    
    /// <summary>
    /// Base class for exceptions from Assembly Importer ModelCreator component
    /// </summary>
    public class CAIModelCreatorException : CAIException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="e">Wrapped exception</param>
        public CAIModelCreatorException(Exception e)
            :
            base (e) { }
    }
    /// <summary>
    /// Base class for exceptions from Assembly Importer System component
    /// </summary>
    public class CAISystemExceprion : CAIException
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="e">Wrapped exception</param>
        public CAISystemExceprion(Exception e)
            :
            base (e) { }
    }
}
