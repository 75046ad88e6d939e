/*
 * Holds an assembly's name and a root namespace node, and maps a reflected type to the namespace
 * node it belongs under. The namespace path is taken from the type's full name and walked one
 * segment at a time through the nodes' name-keyed tables. Missing nodes are created along the way,
 * so repeated lookups reuse the same tree.
 */
using System;
using System.Collections.Generic;
using CSharp2U2AssemblyImporter.DataStructure;
using System.Reflection;

namespace CSharp2U2AssemblyImporter.DataStructure
{
    /// <summary>
    /// Class for project
    /// </summary>
    public class CAIProject
    {
        /// <summary>
        /// Namespace element
        /// </summary>
        CAIMember m_cNamespace;
        
        /// <summary>
        /// Assembly information
        /// </summary>
        AssemblyName m_cProjectInfo;

        /// <summary>
        /// Namespace property
        /// </summary>
        public CAIMember Namespace
        {
            get
            {
                return m_cNamespace;
            }
        }

        /// <summary>
        /// Projec information property
        /// </summary>
        public AssemblyName ProjectInfo
        {
            get
            {
                return m_cProjectInfo;
            }
        }
              
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="assemblyName"></param>
        public CAIProject(AssemblyName assemblyName)
        {
            m_cProjectInfo = assemblyName;
            // The root node is named with the full assembly display name rather than a namespace,
            // and types with no namespace map to it.
            m_cNamespace = new CAIMember(m_cProjectInfo.FullName, MemberTypesList.aiNamespace);
        }

        /// <summary>
        /// Gets "current" element.
        /// </summary>
        /// <param name="member">C# element</param>
        /// <returns></returns>
        public CAIMember GetCurrentMember(Type member)
        {
            CAIMember SElement = null;

            if (member != null)
            {

                // A type with no namespace has equal full and simple names, so it belongs to the
                // root.
                if (member.FullName == member.Name)
                {
                    return m_cNamespace;
                }

                // This is the index of the dot before the simple name: for FullName "A.B.C" and
                // Name "C", 5 - 1 - 1 = 3, and Remove(3) leaves the qualifier "A.B".
                int coincidenceIndex = member.FullName.Length - member.Name.Length - 1;
                string qualifier = "";


                if (coincidenceIndex > 0) {
                    qualifier = member.FullName.Remove(coincidenceIndex);
                }

                // When no qualifier is derived, or when member is null, the method returns null
                // rather than the root.
                if (qualifier != "") {

                    SElement = CheckNamespace(qualifier, m_cNamespace);
                }   
            }

            return SElement;
        }

        /// <summary>
        /// Check namespace
        /// </summary>
        /// <param name="qualifier"></param>
        /// <param name="namespc"></param>
        /// <returns></returns>
        private CAIMember CheckNamespace(string qualifier, CAIMember namespc)
        {


            // Base case: once every segment is consumed, the current node is the one for the full
            // qualifier.
            if (qualifier == "") {
                return namespc;
            }

            // Splits off the first segment: "A.B" gives name "A" and the remaining qualifier "B";
            // with no dot, the whole string is the last segment.
            int coincidenceIndex = qualifier.IndexOf(".");

            string name;
            if (coincidenceIndex < 0)
            {
                name = qualifier;
                qualifier = "";
            }
            else
            {
                name = qualifier.Remove(coincidenceIndex);
                qualifier = qualifier.Remove(0, coincidenceIndex + 1);
            }



            if (namespc == null) {
                return namespc;
            }
            // Existing nodes are reused, and the ContainsKey check keeps Hashtable.Add below from
            // throwing on a duplicate key; a missing node is created and attached before the
            // recursion descends into it.
            if (namespc.Namespace.ContainsKey(name))
            {
                return CheckNamespace(qualifier, (CAIMember)(namespc.Namespace[name]));
            }
            else
            {

                CAIMember createdNamespace = new CAIMember(name, MemberTypesList.aiNamespace);
                namespc.Namespace.Add(name, createdNamespace);
                return CheckNamespace(qualifier, createdNamespace);
            }
        }
    }
}
