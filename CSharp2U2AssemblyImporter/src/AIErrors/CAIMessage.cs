using System;

namespace CSharp2U2AssemblyImporter.AIErrors
{
    /// <summary>
    /// Generic Assembly Importer Message
    /// </summary>
    public class CAIMessage
    {
        /// <summary>
        /// Message string
        /// </summary>
        private string m_strMessage;
        /// <summary>
        /// Each message carries a type and the component it came from, so callers can filter or
        /// group by either.
        /// </summary>
        private MessageTypes m_eType;
        private MessageSource m_eSource;
        /// <summary>
        /// Message string
        /// </summary>
        public string Message
        {
            get
            {
                return m_strMessage;
            }
        }

        /// <summary>
        /// Message type
        /// </summary>
        public MessageTypes Type
        {
            get
            {
                return m_eType;
            }
        }
        /// <summary>
        /// Message source
        /// </summary>
        public MessageSource Source
        {
            get
            {
                return m_eSource;
            }
        }
        /// <summary>
        /// The type and source are stored as given and cannot change afterwards; the message text
        /// may be null.
        /// </summary>
        public CAIMessage(string message, MessageTypes type, MessageSource source)
        {
            m_strMessage = message;
            m_eSource = source;
            m_eType = type;
        }
    }
}
