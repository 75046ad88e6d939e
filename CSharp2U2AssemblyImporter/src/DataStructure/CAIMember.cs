/*
 * Builds a tree of reflected assembly elements, where each node wraps one reflection object or
 * namespace string and is classified as a namespace, method, delegate, variable or structure.
 * Constructing a structure node from a Type reads the type's own declared members. It then drops
 * property and event accessor methods and certain helper or backing fields, and creates a child
 * node for each remaining member, recursing into nested types. Namespace nodes keep child
 * namespaces in a name-keyed table that the project class fills, while all other children go into
 * the member list that is searched by name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;

namespace CSharp2U2AssemblyImporter.DataStructure
{
    /// <summary>
    /// Member types
    /// </summary>
    public enum MemberTypesList { 
        aiNamespace,
        aiMethod,
        aiDelegate,
        aiVariable,
        aiStructure,
        /// <summary>
        /// aiUknown has no case of its own in the constructor and falls to the default branch
        /// there.
        /// </summary>
        aiUknown
    }

    /// <summary>
    /// Class for member
    /// </summary>
    public class CAIMember
    {
        /// <summary>
        /// Name
        /// </summary>
        string m_strName;

        /// <summary>
        /// Hashtable of namespaces
        /// </summary>
        Hashtable m_htNamespaces;
        
        /// <summary>
        /// Array of members
        /// </summary>
        ArrayList m_aMembers;
        
        /// <summary>
        /// Type of member
        /// </summary>
        MemberTypesList m_eType;
        
        /// <summary>
        /// Reference of current element
        /// </summary>
        object m_oReference;

        /// <summary>
        /// Container reference
        /// </summary>
        private object _Container;

        /// <summary>
        /// Name property
        /// </summary>
        public string Name
        {
            get
            {
                return m_strName;
            }
            set
            {
                // Generic type names carry a backtick and arity, so everything from the backtick
                // on is cut: "List`1" becomes "List". A backtick at index 0 leaves the value
                // whole, and a null value throws NullReferenceException here.
                int iIndex = value.IndexOf("`");
                if (iIndex > 0) {
                    m_strName = value.Substring(0, iIndex);
                }
                else {
                    m_strName = value;
                }
            }
        }

        /// <summary>
        /// Namespace property
        /// </summary>
        public Hashtable Namespace {
            // Keyed by child namespace name, with CAIMember values; entries are added by
            // CAIProject while it walks a type's qualifier.
            get { return m_htNamespaces; }
        }

        /// <summary>
        /// Members property
        /// </summary>
        public ArrayList Members
        {
            get { return m_aMembers; }
            // Replacing the list discards any children that FillMember added for a structure node.
            set { m_aMembers = value; }
        }

        /// <summary>
        /// MemeberType property
        /// </summary>
        public MemberTypesList MemeberType
        {
            get { return m_eType; }
        }

        /// <summary>
        /// Reference property. Reference for object from C# reflection 
        /// </summary>
        public object Reference
        {
            get
            {
                // Null for namespace nodes, and for a structure node built from something other
                // than a Type.
                return m_oReference;
            }
        }

        /// <summary>
        /// Container property
        /// </summary>
        public object Container
        {
            // Not assigned anywhere in this class; it holds whatever a caller stores.
            get { return _Container; }
            set { _Container = value; }
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="reference"></param>
        /// <param name="type"></param>
        public CAIMember(object reference, MemberTypesList type)
        {
            // Both collections are created before the switch, so every node has an empty member
            // list and namespace table, including nodes whose case leaves Name unset.
            m_aMembers = new ArrayList();
            m_htNamespaces = new Hashtable();
            m_eType = type;
            switch (m_eType)
            {
                case MemberTypesList.aiStructure:
                    // A non-Type reference leaves Name and Reference null, and no children are
                    // filled.
                    if (reference is Type)
                    {
                        Name = ((Type)reference).Name;
                        m_oReference = reference;
                        // FillMember reads m_oReference, so the reference must be stored before
                        // this call; it recurses through nested types by constructing further
                        // structure nodes.
                        FillMember();
                    }
                    
                    break;

                case MemberTypesList.aiMethod:
                    if (reference is ConstructorInfo)
                    {
                        // A constructor takes its declaring type's name instead of ".ctor", so
                        // constructors of class Foo are named "Foo"; overloads therefore share one
                        // name, and GetMemberByName returns the first of them.
                        Name = ((ConstructorInfo)reference).DeclaringType.Name;
                        m_oReference = reference; 
                        
                    }
                    else
                    {
                        // Properties also arrive here from FillMember, so any MemberInfo is
                        // accepted; a reference that is not a MemberInfo throws
                        // InvalidCastException.
                        Name = ((MemberInfo)reference).Name;
                        m_oReference = reference;
                    }
                    break;

                case MemberTypesList.aiDelegate:
                    // Unlike the structure case, there is no type check: a non-Type reference
                    // throws InvalidCastException, and no members are filled for a delegate.
                    Name = ((Type)reference).Name;
                    m_oReference = reference;
                    break;

                case MemberTypesList.aiNamespace:
                    if (reference is string)
                    {
                        // Namespace nodes store only the name, and Reference stays null.
                        Name = (string)reference;
                        m_oReference = null;
                    }
                    break;

                case MemberTypesList.aiVariable:
                    // A reference that is neither a field nor an event leaves Name null, but it is
                    // still stored as Reference.
                    if (reference is FieldInfo)
                    {
                        Name = ((FieldInfo)reference).Name;
                    }
                    else
                        if (reference is EventInfo)
                        {
                            Name = ((EventInfo)reference).Name;
                        }

                    m_oReference = reference;
                    break;
                
                // Reached by aiUknown; the reference must be a MemberInfo, or the cast throws.
                default:
                    Name = ((MemberInfo)reference).Name;
                    m_oReference = reference;
                    break;
            }         
        }

        /// <summary>
        /// Fill information about members
        /// </summary>
        private void FillMember() {
            // DeclaredOnly limits the results to members declared on this type itself and excludes
            // inherited ones; the other flags include both static and instance, public and
            // non-public members.
            BindingFlags bFlags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            MemberInfo[] membArray = ((Type)m_oReference).GetMembers(bFlags);

            // Names collected here and in eventsFields are filtered out of membArray below, so
            // accessors and helper fields do not appear as separate children.
            List<string> eventsMethods = new List<string>();
            List<string> eventsFields = new List<string>();
            PropertyInfo[] propertyInfo = ((Type)m_oReference).GetProperties(bFlags);
            foreach (PropertyInfo property in propertyInfo)
            {
                // Both accessor names of a property, for example get_Count and set_Count for
                // property Count, are queued for removal; the property itself stays and becomes an
                // aiMethod child.
                if (property.CanRead && property.GetGetMethod() != null) {
                    eventsMethods.Add(property.GetGetMethod().Name);
                }
                if (property.CanWrite && property.GetSetMethod() != null) {
                    eventsMethods.Add(property.GetSetMethod().Name);
                }
            }

            FieldInfo[] fieldInfo = ((Type)m_oReference).GetFields(bFlags);
            foreach (FieldInfo field in fieldInfo)
            {
                // Fields whose name contains this marker are excluded from the children.
                if (field.Name.Contains("__CachedAnonymousMethodDelegate")) {
                    eventsFields.Add(field.Name);
                }
            }

            EventInfo[] eventInfo = ((Type)m_oReference).GetEvents(bFlags);
            if (eventInfo.Length > 0) {
                foreach(EventInfo eventInfoItem in eventInfo) {
                    // A field with the same name as the event is excluded, so the event is listed
                    // only once, as a variable; the break stops at the first match.
                    foreach(FieldInfo field in fieldInfo) {
                        if (field.Name == eventInfoItem.Name) {
                            eventsFields.Add(field.Name);
                            break;
                        }
                    }
                    // Event add and remove accessor names are queued for removal in the same way
                    // as property accessors.
                    if (eventInfoItem.GetAddMethod() != null) {
                        eventsMethods.Add(eventInfoItem.GetAddMethod().Name);
                    }
                    if (eventInfoItem.GetRemoveMethod() != null) {
                        eventsMethods.Add(eventInfoItem.GetRemoveMethod().Name);
                    }
                }
            }

            MethodInfo[] methodInfo = ((Type)m_oReference).GetMethods(bFlags);
            foreach (MethodInfo method in methodInfo)
            {
                // Methods whose name contains "<.ctor>" are also excluded.
                if (method.Name.Contains("<.ctor>")) {
                    eventsMethods.Add(method.Name);
                }
            }


            // Remove methods and variables which genarate events
            for (int i = 0; i < membArray.Length;i++) {
                // Removal is by name, so any method sharing a name with a queued accessor is
                // nulled too. Entries are set to null rather than removed, which keeps the indexes
                // stable, and the loop below skips the nulls.
                MemberInfo member = membArray[i];
                if (member != null)
                {
                    // Only methods are compared with eventsMethods and only fields with
                    // eventsFields; other member kinds are never removed here.
                    if (member.MemberType == MemberTypes.Method)
                    {
                        foreach (string method in eventsMethods)
                        {
                            if (method != null && method == member.Name)
                            {
                                membArray[i] = null;
                            }
                        }
                    }
                    else
                    {
                        if (member.MemberType == MemberTypes.Field)
                        {
                            foreach (string field in eventsFields)
                            {
                                if (field != null && field == member.Name)
                                {
                                    membArray[i] = null;
                                }
                            }
                        }
                    }
                }
            }
            foreach (MemberInfo member in membArray) {
                if (member != null)
                {
                    // Constructors, methods and properties fall through to become aiMethod nodes,
                    // events and fields become aiVariable nodes, and Custom members are skipped.
                    switch (member.MemberType)
                    {
                        case MemberTypes.Constructor:
                        case MemberTypes.Method:
            
                        case MemberTypes.Property:
                            m_aMembers.Add(new CAIMember(member, MemberTypesList.aiMethod));
                            break;
                        case MemberTypes.Custom:
                            break;
                        case MemberTypes.Event:
                        case MemberTypes.Field:
                            m_aMembers.Add(new CAIMember(member, MemberTypesList.aiVariable));
                            break;

                        case MemberTypes.NestedType:
                        case MemberTypes.TypeInfo:
                            // Nested types are Type objects, so the structure constructor accepts
                            // them and fills their members recursively; delegates are kept as leaf
                            // aiDelegate nodes.
                            if (!IsDelegate(member))
                            {
                                m_aMembers.Add(new CAIMember(member, MemberTypesList.aiStructure));
                            }
                            else
                            {
                                m_aMembers.Add(new CAIMember(member, MemberTypesList.aiDelegate));
                            }
                            break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Find a member
        /// </summary>
        /// <param name="memberName"></param>
        /// <returns></returns>
        public CAIMember GetMemberByName(string memberName) {
            // Linear search returning the first child whose name equals memberName exactly, with a
            // case-sensitive comparison; nodes with a null Name are skipped. Only Members is
            // searched, not the namespace table, and null is returned when nothing matches.
            foreach (CAIMember member in m_aMembers) {
                if (member.Name != null && member.Name.Equals(memberName)) {
                    return member;
                }
            }
            return null;
        }

        /// <summary>
        /// Check struct - type of delegate
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool IsDelegate(MemberInfo info)
        {
            if (info != null)
            {
                // Only Type objects can be delegates; every other MemberInfo kind returns false.
                if (info is Type)
                {
                    System.Type typeDer = (System.Type)info;
                    if (typeDer.BaseType != null)
                    {
                        // Only the direct base type is checked, by full name: a delegate declared
                        // in C# has System.MulticastDelegate as its base and returns true.
                        if (typeDer.BaseType.FullName == "System.Delegate"
                            || typeDer.BaseType.FullName == "System.MulticastDelegate")
                            return true;
                    }
                }
            }

            return false;
        }

    }
}
