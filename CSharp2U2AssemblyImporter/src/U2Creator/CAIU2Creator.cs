/*
 * Builds a model from a reflected .NET assembly through the U2 model access API. The constructor
 * copies a template project to a temporary file and loads it. SetProject then supplies the
 * assembly and its CAIProject tree, and CreateModelPool creates one .u2 resource and walks the
 * tree of namespaces and members. Each type, delegate, method, property, field and event becomes a
 * model entity, and every referenced .NET type is turned into qualified text by the TypeSelector
 * family. SaveModel writes the model and deletes the temporary project. pModel, pSession, settings
 * and the output file list are shared by all of these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using CSharp2U2AssemblyImporter.DataStructure;
using CSharp2U2AssemblyImporter.AIExceptions;
using CSharp2U2AssemblyImporter.AIErrors;
using U2ModelAccessTypeLib;
using CSharp2U2AssemblyImporter.U2Creator;
using CSharp2U2AssemblyImporter.AssemblyImporter.Properties;

namespace CSharp2U2AssemblyImporter.U2Creator
{
    #region U2Creator class
    /// <summary>
    /// One instance wraps one loaded model. The intended call order is: construct, SetProject,
    /// CreateModelPool, then SaveModel. Most helpers use pSession, which only CreateModelPool
    /// assigns.
    /// </summary>
    public class CAIU2Creator
    {
        #region Variables
        /// <summary>
        /// Supplies the root namespace member tree and ProjectInfo, whose CodeBase is used as a
        /// name and as an assembly path.
        /// </summary>
        private CAIProject cProject;
        private CAILogWriter m_cLogWriter;
        /// <summary>
        /// Used only to name the output .u2 file in CreateU2FileName.
        /// </summary>
        private Assembly m_cCurAssembly;
        /// <summary>
        /// Returns the live list rather than a copy. CreateU2FileName adds one path to it on each
        /// CreateModelPool call, even if that call fails later.
        /// </summary>
        public List<String> OutputFiles { get { return _outputFiles; } }
        #endregion

        #region Properties
        /// <summary>
        /// Supplies AddToRoot, which chooses the layout in CreateModelPool, OutputU2Path, and the
        /// localized message strings read with GetString.
        /// </summary>
        private CAIControllerSettings settings = CAIControllerSettings.Instance;
        #endregion

        #region Methods

        /// <summary>
        /// Created once in the constructor and kept alive so that pModel remains usable until
        /// SaveModel.
        /// </summary>
        private TTD_ModelAccessClass pModelAccess;
        /// <summary>
        /// Loaded from the temporary copy of the template. Every entity in this class is created
        /// through pModel.New.
        /// </summary>
        private ITtdModel pModel;     
        /// <summary>
        /// The model itself viewed as an entity. Top-level elements become its OwnedMember before
        /// they are set as a resource Root.
        /// </summary>
        ITtdEntity pSession;

        /// <summary>
        /// Path of the temporary template copy. It is loaded by the constructor and deleted by
        /// SaveModel after saving.
        /// </summary>
        private string m_strTtpFilePath = "";

        private List<String> _outputFiles = new List<String>();

        /// <summary>
        /// Fails with CAIModelCreatorException, raised from GetEmptyTTPFile, when the template
        /// project cannot be found; in that case no model is loaded.
        /// </summary>
        public CAIU2Creator()
        {
            m_cLogWriter = CAILogWriter.Instance;
            pModelAccess = new TTD_ModelAccessClass();
            m_strTtpFilePath = GetEmptyTTPFile();
            pModel = pModelAccess.LoadProject(m_strTtpFilePath);
        }

        /// <summary>
        /// Sends the command name and the flag to the agent looked up by that GUID string. Any
        /// exception is caught and dropped, so the caller never learns whether the call took
        /// effect.
        /// </summary>
        public void SetRebinding(bool enable)
        {
            try
            {
                object arg;
                // The arguments are boxed as an object array in a plain object variable because
                // InvokeAgent takes them by ref as object.
                arg = new object[] { "set_rebinding_status", enable };
                pModel.InvokeAgent(pModel.FindByGuid("@TTDAgent@NameResolutionManager"), (ITtdEntity)pModel, ref arg);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns the path of a fresh copy of the template project. The source path is the
        /// executable's directory joined to AddinRelPath by plain concatenation, with no separator
        /// inserted.
        /// </summary>
        private string GetEmptyTTPFile()
        {
            string strFileName = "";
            string strEmptyTTP = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + Settings.Default.AddinRelPath;
            // The message text comes from settings and is wrapped twice: in an Exception, then in
            // CAIModelCreatorException.
            if (!File.Exists(strEmptyTTP))
                throw new CAIModelCreatorException(new Exception(settings.GetString("IDS_CANNOTFIND_TEMPLTTP")));

            strFileName = Path.GetTempFileName();
            // GetTempFileName creates an empty file, which is removed; the project extension is
            // appended to its name, and any stale file with the combined name is removed before
            // copying.
            File.Delete(strFileName);
            strFileName += Settings.Default.TauProjectExtention; 

            if (File.Exists(strFileName))
                File.Delete(strFileName);
           
            // File.Copy is called without overwrite, so the deletions above are what keep it from
            // throwing when the target name already exists.
            File.Copy(strEmptyTTP, strFileName);

            return strFileName;
        }

        /// <summary>
        /// Save U2 Model
        /// </summary>
        public void SaveModel()
        {
            // Any failure in saving or in deleting the temporary file is rethrown wrapped in
            // CAIModelCreatorException.
            try
            {
                // Saving happens before the temporary template copy is removed; the copy is only
                // deleted once Save returns without throwing.
                pModel.Save();
                if (File.Exists(m_strTtpFilePath))
                {
                    File.Delete(m_strTtpFilePath);
                }
            }
            catch (Exception e)
            {
                throw new CAIModelCreatorException(e);
            }

        }

        /// <summary>
        /// Set project
        /// </summary>
        /// <returns></returns>
        public bool SetProject(Assembly assembly, CAIProject project)
        {
            // Performs no checks and always returns true. Both values must be set before
            // CreateModelPool, which dereferences them without null tests.
            m_cCurAssembly = assembly;
            this.cProject = project;

            return true;
        }

        /// <summary>
        /// Generate Model Pool(create *.u2 file)
        /// </summary>	
        /// <returns></returns>
        public bool CreateModelPool()
        {
            // Any exception is logged as a Parser exception and reported as false. Entities
            // created before the failure stay in the model.
            try
            {
                // pSession must be assigned before the placement helpers run, because they attach
                // root-level elements to it.
                pSession = (ITtdEntity)pModel;

                // Create resource
                String fileName = CreateU2FileName(m_cCurAssembly);
                // The path is recorded in OutputFiles at this point, before any content is built.
                ITtdResource pResource = pModel.CreateResource(fileName);

                // With AddToRoot set, top-level types and each namespace become separate roots of
                // the resource, linked to an Artifact. Otherwise a single Package named after the
                // code base wraps everything.
                if (settings.AddToRoot)
                {
                    PlaceUpperElementsInRoot(cProject.Namespace, (ITtdEntity)pResource, cProject.ProjectInfo);
                }
                else
                {
                    // Create invisible root element
                    ITtdEntity artifact = pModel.New("Package");
                    // The wrapping package is owned by the model session and also made the
                    // resource Root, the same pairing used for other root-level elements.
                    pSession.SetEntity("OwnedMember", artifact, 0);
                    artifact.SetValue("Name", cProject.ProjectInfo.CodeBase, 0);
                    ((ITtdEntity)pResource).SetEntity("Root", artifact, 0);
                    ApplyStereotypeByGuid(artifact, "@Predefined@openNamespace");
                    // Fills the wrapping package recursively from the project's main namespace
                    // member.
                    CreateModelStructure(cProject.Namespace, artifact);
                }
            }
            catch (Exception e)
            {
                m_cLogWriter.WriteMessage(new CAIMessage(e.ToString(), MessageTypes.Exception, MessageSource.Parser));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Searches only the model's top-level owned members for one named "System", and visits
        /// just the first match with the generator.
        /// </summary>
        private void GenerateConversionConstructors()
        {            
            ITtdEntity root = pModel as ITtdEntity;
            foreach (ITtdEntity entity in root.GetEntities("OwnedMember"))
            {
                if (entity.GetValue("Name") == "System")
                {
                    // The visitor receives callbacks for the System entity and, through the visit,
                    // for the entities under it; see OnVisitedEntity.
                    entity.MetaVisit(new ConversionConstructorGenerator(pModel), false);
                    break;
                }
            }
        }

        /// <summary>
        /// Visitor that, for each classifier whose simple Name is a key in conversions, adds a
        /// constructor taking the mapped predefined type, an "=" operation taking that type and
        /// returning the classifier, and a control stereotype.
        /// </summary>
        private class ConversionConstructorGenerator : ITtdMetaVisitCallback
        {
            /// <summary>
            /// These texts are parsed as expressions in SetControlType. EditControlStr differs only
            /// by also setting typeCharacteristics to StringLike.
            /// </summary>
            const string CheckBox = @"customControlType (. customControl = ""CheckBox(. .)"" .)";
            const string EditControl = @"customControlType (. customControl = ""EditControl(. .)"" .)";
            const string EditControlStr = @"customControlType (. typeCharacteristics = StringLike, customControl = ""EditControl(. .)"" .)";

            ITtdModel model;

            /// <summary>
            /// Keys are unqualified names. A classifier anywhere under the visited entity with a
            /// matching Name is extended, whatever its scope.
            /// </summary>
            Dictionary<string, PredefinedTypeInfo> conversions = new Dictionary<string, PredefinedTypeInfo>();

            public ConversionConstructorGenerator(ITtdModel model)
            {
                this.model = model;

                // Integral
                conversions["Int16"] = new PredefinedTypeInfo("::Predefined::Integer", EditControl);
                // All integral widths, signed and unsigned, map to the same predefined Integer
                // type and the same edit control; Byte does too.
                conversions["Int32"] = new PredefinedTypeInfo("::Predefined::Integer", EditControl);
                conversions["Int64"] = new PredefinedTypeInfo("::Predefined::Integer", EditControl);
                conversions["UInt16"] = new PredefinedTypeInfo("::Predefined::Integer", EditControl);
                conversions["UInt32"] = new PredefinedTypeInfo("::Predefined::Integer", EditControl);
                conversions["UInt64"] = new PredefinedTypeInfo("::Predefined::Integer", EditControl);

                // Boolean
                conversions["Boolean"] = new PredefinedTypeInfo("::Predefined::Boolean", CheckBox);

                // Char
                conversions["Byte"] = new PredefinedTypeInfo("::Predefined::Integer", EditControl);
                // Char and String use the string-like edit control, while their predefined types
                // differ: Character and Charstring.
                conversions["Char"] = new PredefinedTypeInfo("::Predefined::Character", EditControlStr);

                // Real
                conversions["Decimal"] = new PredefinedTypeInfo("::Predefined::Real", EditControl);
                conversions["Double"] = new PredefinedTypeInfo("::Predefined::Real", EditControl);
                conversions["Single"] = new PredefinedTypeInfo("::Predefined::Real", EditControl);

                // String
                conversions["String"] = new PredefinedTypeInfo("::Predefined::Charstring", EditControlStr);
            }

            /// <summary>
            /// Parses the control text and attaches the first parsed entity that is an InstanceExpr
            /// as the entity's stereotype at index 0. A parse error is shown in a message box, and
            /// the visit continues.
            /// </summary>
            private void SetControlType(ITtdEntity entity, string control)
            {
                try
                {
                    ITtdEntities entities = model.Parse(control, "Expression");
                    foreach (ITtdEntity instanceExpr in entities)
                    {
                        if (instanceExpr.IsKindOf("InstanceExpr"))
                        {
                            entity.SetEntity("StereotypeInstance", instanceExpr, 0);
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message);
                }
            }

            #region ITtdMetaVisitCallback Members

            /// <summary>
            /// Called for each visited entity. Only Classifier entities with a mapped name are
            /// changed; everything else passes through untouched.
            /// </summary>
            void ITtdMetaVisitCallback.OnVisitedEntity(ITtdEntity visitedEntity)
            {
                if (visitedEntity.IsKindOf("Classifier"))
                {
                    string name = visitedEntity.GetValue("Name");
                    if (conversions.ContainsKey(name))
                    {
                        string predefinedType = conversions[name]._predefinedType;
                        
                        // Giving the operation the classifier's own name makes it a constructor;
                        // its single parameter is typed by the predefined type, referenced by
                        // name.
                        ITtdEntity operation = model.New("Operation");
                        operation.SetValue("Name", name);
                        // system_type (from control type)
                        visitedEntity.SetEntity("OwnedMember", operation, 0);

                        ITtdEntity parameter = model.New("Parameter");
                        operation.SetEntity("Parameter", parameter);
                        parameter.SetValue("Type", "ref:" + predefinedType);
                        operation.SetValue("Visibility", "VkPublic");


                        // assign
                        operation = model.New("Operation");
                        visitedEntity.SetEntity("OwnedMember", operation);
                        operation.SetValue("Name", "=");
                        operation.SetValue("Visibility", "VkPublic");
                        // system_type (from control type)
                        parameter = model.New("Parameter");
                        operation.SetEntity("Parameter", parameter);
                        parameter.SetValue("Type", "ref:" + predefinedType);


                        // result
                        parameter = model.New("Parameter");
                        operation.SetEntity("Parameter", parameter);
                        // The return type is set by entity reference to the classifier itself, not
                        // through a "ref:" name string like the other parameter.
                        parameter.SetEntity("Type", visitedEntity);
                        parameter.SetValue("Direction", "DkReturn");

                        //Predefined control type
                        SetControlType(visitedEntity, conversions[name]._stereotype);
                    }
                }
            }

            /// <summary>
            /// Required by ITtdMetaVisitCallback; this visitor needs no post-order step.
            /// </summary>
            void ITtdMetaVisitCallback.OnAfterVisitedEntity(ITtdEntity visitedEntity)
            {
                // Do nothing
            }

            #endregion

            /// <summary>
            /// Pairs the predefined type reference with the control stereotype expression text for
            /// one key of conversions.
            /// </summary>
            private struct PredefinedTypeInfo
            {
                public string _predefinedType;
                public string _stereotype;

                public PredefinedTypeInfo(string predefinedType, string stereotype)
                {
                    _predefinedType = predefinedType;
                    _stereotype = stereotype;
                }
            }
        }

        /// <summary>
        /// Apply assemby file stereotype
        /// </summary>
        /// <param name="artifact"></param>
        /// <param name="path"></param>
        private void ApplyAssemblyFileStereotype(ITtdEntity artifact, string path)
        {
            // A null path leaves the artifact unchanged. Any exception during parsing or attaching
            // is logged with the path instead of being rethrown.
            try
            {
                if (path != null)
                {
                    // replace for entities in u2 expression
                    string pathForEntity = path.Replace("\\", @"\\");

                    pathForEntity = (path.StartsWith("file:///")) ? pathForEntity.Substring("file:///".Length) : pathForEntity;

                    string strParsingExpression = string.Format("assemblyFile (. path = \"{0}\" .)", pathForEntity);

                    ITtdEntities arrInstanceExpr = pModel.Parse(strParsingExpression, "Expression");

                    // The stereotype is attached only when parsing yields exactly one entity;
                    // otherwise nothing is set and nothing is logged.
                    if (arrInstanceExpr.Count == 1)
                        artifact.SetEntity("StereotypeInstance", arrInstanceExpr[1], 0);
                }
            }
            catch (Exception)
            {
                m_cLogWriter.WriteMessage(new CAIMessage(settings.GetString("IDS_WRONGASMPATH") + path, MessageTypes.Exception, MessageSource.Parser));
            }
        }
        
        /// <summary>
        /// Create Root Element and generate model structure
        /// </summary>
        /// <param name="projectMainNameSapce"></param>
        /// <param name="resource"></param>
        /// <param name="assemblyName"></param>
        private void PlaceUpperElementsInRoot(CAIMember projectMainNameSapce, ITtdEntity resource, AssemblyName assemblyName)
        {
            // Create root element representing assembly
            ITtdEntity artifact = pModel.New("Artifact");
            // Builds the root-level layout: an Artifact for the assembly, then the top-level types
            // and the namespace packages. Each of these is owned by the session, set as a resource
            // Root, and tied to the artifact by a manifest dependency.
            artifact.SetValue("Name", projectMainNameSapce.Name);
            pSession.SetEntity("OwnedMember", artifact);
            resource.SetEntity("Root", artifact);
            // CodeBase becomes the assemblyFile stereotype's path; see
            // ApplyAssemblyFileStereotype.
            ApplyAssemblyFileStereotype(artifact, assemblyName.CodeBase);
            
            // The root namespace's direct members are delegates or structures; anything that is
            // not a delegate goes through AddStructure, which decides the kind itself.
            foreach (CAIMember upperMember in projectMainNameSapce.Members)
            {
                if (upperMember.MemeberType == MemberTypesList.aiDelegate)
                {
                    ITtdEntity retVal = AddDelegate(upperMember, resource, true);
                    
                    // AddDelegate and AddStructure return null for skipped types, so no manifest
                    // dependency is created for them.
                    if (retVal != null)
                        ManifestEntity(artifact, retVal);
                    
                }
                else
                {
                    ITtdEntity retVal = AddStructure(upperMember, resource, true);
                    if (retVal != null)
                        ManifestEntity(artifact, retVal); 
                }
            }

            // Each child namespace of the root becomes a root-level Package. Deeper namespaces are
            // nested inside it by CreateModelStructure.
            foreach (CAIMember member in projectMainNameSapce.Namespace.Values)
            {
                ITtdEntity package = pModel.New("Package");
                // The package is manifested before it gets its name. ManifestEntity links to the
                // entity itself, so the order has no effect on the link.
                ManifestEntity(artifact, package);
                // A namespace member with a null Name yields an unnamed package.
                if (member.Name != null)
                    package.SetValue("Name", member.Name);
                pSession.SetEntity("OwnedMember", package);
                resource.SetEntity("Root", package);
                ApplyStereotypeByGuid(package, "@Predefined@openNamespace");
                CreateModelStructure(member, package);
            }
        }
        
        /// <summary>
        /// Create model structure according our project.
        /// </summary>
        /// <param name="member"></param>
        /// <param name="package"></param>
        private void CreateModelStructure(CAIMember member, ITtdEntity package)
        {
            // Create U2 class members
            foreach (CAIMember memberStructure in member.Members)
            {
                // Walks depth-first. The member's own types and delegates are added to the package
                // first, then one nested Package per child namespace, each filled by recursion.
                // Entities returned by the Add helpers are not used here.
                if (memberStructure.MemeberType == MemberTypesList.aiDelegate)
                {
                    AddDelegate(memberStructure, package, false);
                }
                else
                {
                    AddStructure(memberStructure, package, false);
                }
            }

            // Create U2 packages accordingly to namespaces of member
            foreach (CAIMember memberNameSpase in member.Namespace.Values)
            {
                ITtdEntity package2 = pModel.New("Package");
                if (memberNameSpase.Name != null)
                    package2.SetValue("Name", memberNameSpase.Name);
                package.SetEntity("OwnedMember", package2);
                ApplyStereotypeByGuid(package2, "@Predefined@openNamespace");
                // The recursion ends at namespaces with no child namespaces; a cycle in the member
                // tree would recurse without end.
                CreateModelStructure(memberNameSpase, package2);
            }
        }

        
        /// <summary>
        /// A null type, or any type whose name begins with '&lt;', is treated as not visible and is
        /// skipped by AddStructure.
        /// </summary>
        private bool IsVisibleMember(Type type)
        {
            return (type != null && ! type.Name.StartsWith("<"));
        }

        /// <summary>
        /// Create type is it is enum, interface, class or value type
        /// </summary>
        /// <param name="memberStructure"></param>
        /// <param name="upperEntity"></param>
        /// <param name="bAddToRoot"></param>
        private ITtdEntity AddStructure(CAIMember memberStructure, ITtdEntity upperEntity, bool bAddToRoot)
        {
            // Add structure to pool
            ITtdEntity retVal = null;
            
            // Members whose Reference is not a Type, and types judged not visible, produce null,
            // and AddStructure logs no warning for them.
            if (!(memberStructure.Reference is Type))
                return retVal;

            if (!(IsVisibleMember((memberStructure.Reference as Type))))
                return retVal;
            
            Type eStructureType = (Type)(memberStructure.Reference);
            if (eStructureType != null)
            {
                // Create coresponding U2 type
                ITtdEntity eModelStructure = null;
                // The order of the tests matters. Enums are value types, so the enum test must
                // come before IsValueType. System.Enum itself is a class, so its name test must
                // come before IsClass. Interfaces are not classes.
                if (eStructureType.IsInterface)
                {
                    eModelStructure = pModel.New("Interface");
                    if (memberStructure.Name != null)
                        eModelStructure.SetValue("Name", memberStructure.Name);
                    // Fill just created data structure
                    FillInterfaceSpecification(eStructureType, eModelStructure);
                    FillClassMembers(memberStructure, eModelStructure);
                }
                else if (eStructureType.IsEnum || eStructureType.FullName.Equals("System.Enum"))
                {
                    eModelStructure = pModel.New("DataType");
                    if (memberStructure.Name != null)
                        eModelStructure.SetValue("Name", memberStructure.Name);
                    // When the enum's fields cannot be read, the DataType already created is left
                    // unattached, and null is returned without a warning.
                    if (!FillEnum((Type)(memberStructure.Reference), eModelStructure))
                        return null;
                }
                else if (eStructureType.IsClass)
                {                   
                    // Only classes deriving directly from System.Attribute become stereotypes. An
                    // attribute class whose base is another attribute class falls through to the
                    // plain Class branch.
                    if (eStructureType.BaseType != null && eStructureType.BaseType.FullName == "System.Attribute")
                    {
                        eModelStructure = pModel.New("Stereotype");
                        if (memberStructure.Name != null)
                            eModelStructure.SetValue("Name", memberStructure.Name);
                        ITtdEntity generalization = pModel.New("Generalization");
                        // An attribute class gets both an explicit generalization to the
                        // predefined CSAttribute and, from FillClassSpecification, an
                        // implicit-inheritance dependency on System.Attribute.
                        generalization.SetValue("Parent", "ref: ::TTDCSharpPredefined::CSAttribute");
                        eModelStructure.SetEntity("Generalization", generalization);

                        FillClassSpecification(eStructureType, eModelStructure, true);
                        FillClassMembers(memberStructure, eModelStructure);
                    }
                    else // Default case !
                    {
                        eModelStructure = pModel.New("Class");
                        if (memberStructure.Name != null)
                            eModelStructure.SetValue("Name", memberStructure.Name);
                        FillClassSpecification(eStructureType, eModelStructure, false);
                        FillClassMembers(memberStructure, eModelStructure);
                    }
                }
                else if (eStructureType.IsValueType)
                {
                    // Structs become DataType entities. Visibility, generics and the implicit
                    // ValueType parent are set in FillNativeStructureSpecification.
                    eModelStructure = pModel.New("DataType");
                    if (memberStructure.Name != null)
                        eModelStructure.SetValue("Name", memberStructure.Name);
                    FillNativeStructureSpecification((Type)(memberStructure.Reference), eModelStructure);
                    FillClassMembers(memberStructure, eModelStructure);
                }

                // Store in model
                if (bAddToRoot && eModelStructure != null)
                {
                    // A root-level element is owned by the session and set as the resource Root; a
                    // nested one is owned by its enclosing entity.
                    pSession.SetEntity("OwnedMember", eModelStructure);
                    upperEntity.SetEntity("Root", eModelStructure);
                }
                else if (eModelStructure != null)
                {
                    upperEntity.SetEntity("OwnedMember", eModelStructure);
                }
                else
                {
                    // Reached when no branch applied, for example a type that is neither
                    // interface, enum, class nor value type; only a warning is logged.
                    m_cLogWriter.WriteMessage(new CAIMessage(settings.GetString("IDS_ADDINNERELEMENTERROR") + eStructureType.FullName, MessageTypes.Warning, MessageSource.U2Creator));
                }

                retVal = eModelStructure;

            }
            return retVal;
        }
        /// <summary>
        /// Add delegate to pool
        /// </summary>
        /// <param name="memberDelegate"></param>
        /// <param name="upperEntity"></param>
        /// <param name="bAddToRoot"></param>
        private ITtdEntity AddDelegate(CAIMember memberDelegate, ITtdEntity upperEntity, bool bAddToRoot)
        {
            // Builds a Delegate entity whose parameters and return come from the delegate type's
            // Invoke method. A Reference that is not a Type yields null.
            ITtdEntity retVal = null;
            if (memberDelegate.Reference is Type)
            {
                Type eDelegateType = (Type)(memberDelegate.Reference);

                // Create delegate
                MethodInfo mInvoke = eDelegateType.GetMethod("Invoke");
                ITtdEntity eModelDelegate = pModel.New("Delegate");
                retVal = eModelDelegate;
                                
                // The test is on the reflected type's name, while the value set is the member's
                // Name, so a null member name is passed through to SetValue.
                if (eDelegateType.Name != null)
                    eModelDelegate.SetValue("Name", memberDelegate.Name);
                // A delegate type without an Invoke method keeps an empty signature. If Invoke's
                // parameters cannot be read, null is returned and the created entity stays
                // unattached.
                if (mInvoke != null && !FillMethod(mInvoke, eModelDelegate, true))
                    return null;
                if (eDelegateType.IsGenericType)
                    SetGenericParametersSpecification(eDelegateType.GetGenericArguments(), eModelDelegate);

                if (bAddToRoot)
                {
                    pSession.SetEntity("OwnedMember", eModelDelegate);
                    upperEntity.SetEntity("Root", eModelDelegate);
                }
                else
                {
                    upperEntity.SetEntity("OwnedMember", eModelDelegate);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Fill class specification
        /// </summary>
        /// <param name="member"></param>
        /// <param name="entityClass"></param>
        /// <param name="isStereotye">If it is attribute class</param>
        private void FillClassSpecification(Type member, ITtdEntity entityClass, bool isStereotye)
        {
            // Attribute classes get implicit inheritance from System.Attribute. Other classes get
            // a generalization to their base type, which includes System.Object, because
            // SetTypeAsParent skips only null.
            if (isStereotye)
                ApplyImplicitInheritance(entityClass, "@System@Attribute");
            else
                SetTypeAsParent(member.BaseType, entityClass);
            
            SetVisibilityAndModifiers(member, entityClass);
            // GetInterfaces includes inherited interfaces as well, so each one becomes its own
            // generalization on the class.
            Type[] interfaces = member.GetInterfaces();
            foreach (Type interfaceI in interfaces)
            {
                // The map's InterfaceType is the interface passed in, so this adds the same parent
                // as using interfaceI directly.
                InterfaceMapping map = member.GetInterfaceMap(interfaceI);
                SetTypeAsParent(map.InterfaceType, entityClass);
            }
            if (member.IsGenericType)
                SetGenericStructureParameters(member, entityClass);
        }

        /// <summary>
        /// Fill interface specification
        /// </summary>
        /// <param name="member"></param>
        /// <param name="entityInterface"></param>
        private void FillInterfaceSpecification(Type member, ITtdEntity entityInterface)
        {
            // Set parent types: an interface has no base type, its parents are the interfaces it
            // extends
            foreach (Type interfaceI in member.GetInterfaces())
                SetTypeAsParent(interfaceI, entityInterface);
            // Reflection reports interfaces as abstract, so SetVisibilityAndModifiers marks every
            // interface IsAbstract.
            SetVisibilityAndModifiers(member, entityInterface);
            if (member.IsGenericType)
                SetGenericStructureParameters(member, entityInterface);
        }
        
        /// <summary>
        /// Fill class members
        /// </summary>
        /// <param name="memberStructure"></param>
        /// <param name="entityClass"></param>
        private void FillClassMembers(CAIMember memberStructure, ITtdEntity entityClass)
        {
            // Dispatches each child by its member kind. aiMethod covers both methods and
            // properties, which are told apart by the reflected MemberType. Kinds not listed are
            // ignored.
            foreach (CAIMember innerElement in memberStructure.Members)
            {
                MemberTypesList mClassMemberType = innerElement.MemeberType;
                switch (mClassMemberType)
                {
                    case MemberTypesList.aiStructure:
                        {
                            AddStructure(innerElement, entityClass, false);
                            break;
                        }
                    case MemberTypesList.aiMethod:
                        {
                            // The Reference is cast to MemberInfo here; a Reference of another
                            // kind throws, and the exception reaches CreateModelPool's catch.
                            MemberTypes mType = ((MemberInfo)(innerElement.Reference)).MemberType;
                            if (mType == MemberTypes.Property)
                                AddProperty(innerElement, entityClass);
                            else
                                AddMethod(innerElement, entityClass);
                            break;
                        }
                    case MemberTypesList.aiDelegate:
                        {
                            AddDelegate(innerElement, entityClass, false);
                            break;
                        }
                    case MemberTypesList.aiVariable:
                        {
                            AddVariable(innerElement, entityClass);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Fill native structure specification
        /// </summary>
        /// <param name="member"></param>
        /// <param name="entityStructure"></param>
        private void FillNativeStructureSpecification(Type member, ITtdEntity entityStructure)
        {
            // Structs get visibility, sealed finalization and generic parameters like classes,
            // plus an implicit-inheritance dependency on System.ValueType instead of a
            // generalization.
            SetVisibilityAndModifiers(member, entityStructure);
            if (member.IsGenericType)
                SetGenericStructureParameters(member, entityStructure);

            ApplyImplicitInheritance(entityStructure, "@System@ValueType");
        }

        /// <summary>
        /// Fill Enum value
        /// </summary>
        /// <param name="member"></param>
        /// <param name="entityEnum"></param>
        private bool FillEnum(Type member, ITtdEntity entityEnum)
        {
            // Only the literal names are recorded, not their numeric values, in the order
            // GetFields returns them. The implicit parent System.Enum is added last.
            SetVisibilityAndModifiers(member, entityEnum);
            if (member.IsGenericType)
                SetGenericStructureParameters(member, entityEnum);
            // Type.GetFields returns public fields, which covers every enum member, since enum
            // members are public static literals.
            FieldInfo[] fieldsEnum = GetAvalableFiledInfo(member);
            if (fieldsEnum == null) return false;

            foreach (FieldInfo fieldEnum in fieldsEnum)
            {
                // value__ is the instance field that holds an enum's value. It is not literal, and
                // the name test excludes it as well.
                if (fieldEnum.IsLiteral && (fieldEnum.Name != "value__"))
                {
                    ITtdEntity fieldLiteral = pModel.New("Literal");
                    if (fieldEnum.Name != null)
                        fieldLiteral.SetValue("Name", fieldEnum.Name);
                    entityEnum.SetEntity("Literal", fieldLiteral);
                }
            }
            ApplyImplicitInheritance(entityEnum, "@System@Enum");
            return true;
        }

        /// <summary>
        /// Get field info if it is avalile
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private FieldInfo[] GetAvalableFiledInfo(Type type)
        {
            // Any exception from GetFields, such as a failure to load a referenced type, is turned
            // into null, which FillEnum reports as false.
            try
            {
                FieldInfo[] fieldsInfo = type.GetFields();
                return fieldsInfo;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Generate all generic parameters
        /// </summary>
        /// <param name="member"></param>
        /// <param name="genericEntity"></param>
        private void SetGenericStructureParameters(Type member, ITtdEntity genericEntity)
        {
            // For a generic type definition GetGenericArguments returns its type parameters, and
            // for a constructed type it returns the actual types; either way, each one becomes a
            // template parameter.
            Type[] genericParams = member.GetGenericArguments();
            if (genericParams == null)
                return;
            SetGenericParametersSpecification(genericParams, genericEntity);
        }

        /// <summary>
        /// Same as SetGenericStructureParameters, but for a generic method's own type arguments.
        /// </summary>
        private void SetGenericMethodParameters(MethodBase method, ITtdEntity methodEntity)
        {
            Type[] genericParams = method.GetGenericArguments();
            if (genericParams == null)
                return;
            SetGenericParametersSpecification(genericParams, methodEntity);
        }

        /// <summary>
        /// Each argument becomes a TypeTemplateParameter named from GetU2Type. For a generic
        /// parameter T, FullName is null, so its plain Name "T" is used. Constraints are then added
        /// to the parameter.
        /// </summary>
        private void SetGenericParametersSpecification(IEnumerable<Type> arguments, ITtdEntity entity)
        {
            foreach (Type param in arguments)
            {
                ITtdEntity templateParam = pModel.New("TypeTemplateParameter");
                templateParam.SetValue("Name", GetU2Type(param));
                Type[] genericConstraints = param.GetGenericParameterConstraints();
                // Select where we can apply constraint
                // 1. Metaclass
                // Special cases - class or struct
                if (param.IsClass)
                {
                    // set class meta
                    if ((param.GenericParameterAttributes & GenericParameterAttributes.ReferenceTypeConstraint) == GenericParameterAttributes.ReferenceTypeConstraint)
                    {
                        // A class constraint sets Metaclass to "class". Only when that is absent
                        // is a new() constraint turned into a prototype, so a parameter with both
                        // gets only the metaclass.
                        templateParam.SetValue("Metaclass", "class");
                    }
                    else if ((param.GenericParameterAttributes & GenericParameterAttributes.DefaultConstructorConstraint) == GenericParameterAttributes.DefaultConstructorConstraint)
                    {
                        // add default constructor constraint
                        SetDefaultConstructorConstraint(param, templateParam);
                    }
                }
                // Each constraint type goes through SetGenericConstraint; with several
                // constraints, each one writes the same Atleast value in turn.
                foreach (Type constraintType in genericConstraints)
                {

                    SetGenericConstraint(constraintType, templateParam);
                }
                entity.SetEntity("FormalTemplateParameter", templateParam);
            }
        }

        /// <summary>
        /// Expresses new() as a prototype class holding a public operation of the same name, that
        /// is, a constructor. For parameter T both names are "T.defClass".
        /// </summary>
        private void SetDefaultConstructorConstraint(Type member, ITtdEntity getericParamEntity)
        {
            ITtdEntity prototypeDefClass = pModel.New("Class");
            prototypeDefClass.SetValue("Name", member.Name + ".defClass");
            ITtdEntity operation = pModel.New("Operation");
            operation.SetValue("Name", member.Name + ".defClass");
            operation.SetValue("Visibility", "VkPublic");
            prototypeDefClass.SetEntity("OwnedMember", operation);
            getericParamEntity.SetEntity("Prototype", prototypeDefClass);
        }

        /// <summary>
        /// A null constraint is ignored. A non-enum value type only sets Metaclass to "struct"; any
        /// other type becomes an Atleast reference.
        /// </summary>
        private void SetGenericConstraint(Type constraintType, ITtdEntity genericParamEntity)
        {
            if (constraintType != null)
            {
                if (constraintType.IsValueType && !constraintType.IsEnum)
                {
                    genericParamEntity.SetValue("Metaclass", "struct");
                    return;
                }
                genericParamEntity.SetValue("Atleast", "ref: " + GetU2Type(constraintType));
            }
        }

        /// <summary>
        /// Check if method is explicit implementation of another
        /// </summary>
        /// <param name="methodBase"></param>
        /// <returns></returns>
        private bool IsExplicitImplementation(MethodBase methodBase)
        {
            // Treats a method as an explicit interface implementation when it is virtual, not
            // public, and its name contains the simple name of an interface its declaring type
            // implements, for example "System.IDisposable.Dispose" containing "IDisposable".
            if (methodBase != null && 
                methodBase.IsVirtual &&
                !(methodBase.IsPublic) &&
                NameContainsInterfaceQualifier(methodBase))
                return true;
            return false;
        }
        /// <summary>
        /// Check if memebr name contains interface qulifier
        /// </summary>
        /// <param name="classMemder"></param>
        /// <returns></returns>
        private bool NameContainsInterfaceQualifier(MemberInfo classMemder)
        {
            // This is a plain substring test against simple interface names. AddProperty applies
            // it to properties without the visibility and virtual checks that
            // IsExplicitImplementation adds.
            Type[] interfaces = classMemder.DeclaringType.GetInterfaces();
            foreach(Type inter in interfaces)
            {
                if (classMemder.Name.Contains(inter.Name))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Return true if method is private
        /// Fix for Mono
        /// </summary>
        /// <param name="methodInfo"></param>
        /// <returns></returns>
        private bool IsPrivateMethod(MethodBase methodInfo)
        {
            // MethodAttributes.Private is 1 within the access mask, so the flag test also matches
            // Assembly (3) and FamORAssem (5). Internal and protected internal methods therefore
            // return true here as well.
            if (methodInfo.IsPrivate || ((methodInfo.Attributes & MethodAttributes.Private) == MethodAttributes.Private))
                return true;

            return false;
        }

        /// <summary>
        /// Add methotd to class
        /// </summary>
        /// <param name="memberMethod"></param>
        /// <param name="upperEntity"></param>
        private void AddMethod(CAIMember memberMethod, ITtdEntity upperEntity)
        {
            // Skips explicit implementations, methods judged private, and special-name methods
            // whose names contain "add_" or "remove_". It then names the operation and attaches it
            // only if FillMethod succeeds.
            if (memberMethod.Reference is MethodBase)
            {
                MethodBase methodInfo = (MethodBase)(memberMethod.Reference);

                if (IsExplicitImplementation(methodInfo) || IsPrivateMethod(methodInfo))
                    return;
                // Check for attached methods
                if (methodInfo.IsSpecialName)
                {
                    if (methodInfo.Name.Contains("add_") || methodInfo.Name.Contains("remove_"))
                        return;
                }
                // Fix name for destructor
                bool showReturnVal = true;
                ITtdEntity eOperation = pModel.New("Operation");
                // Operators get symbolic or conversion names, and constructors take the member's
                // name. A method named Finalize whose attributes are exactly Family, Virtual and
                // HideBySig becomes "~TypeName" with no return parameter; any extra flag falls
                // through to the plain name.
                if (IsOperator(methodInfo))
                    SetOperatorName(methodInfo, eOperation, out showReturnVal);
                else if (methodInfo.MemberType == MemberTypes.Constructor)
                    eOperation.SetValue("Name", memberMethod.Name);
                else if (methodInfo.Name == "Finalize" && methodInfo.Attributes == (MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig))
                {
                    showReturnVal = false;
                    eOperation.SetValue("Name", "~" + methodInfo.DeclaringType.Name);
                }
                else
                    eOperation.SetValue("Name", methodInfo.Name);
                // When FillMethod fails, the created operation is left unattached and nothing is
                // logged.
                if (FillMethod(methodInfo, eOperation, showReturnVal))
                    upperEntity.SetEntity("OwnedMember", eOperation);
            }
        }

        /// <summary>
        /// Only fields can be private here; an event or any other reference returns false.
        /// </summary>
        private bool IsPrivate(object o)
        {
            FieldInfo fieldInfo = o as FieldInfo;

            return (fieldInfo != null && fieldInfo.IsPrivate);
        }

        /// <summary>
        /// Fields whose type name contains "e__FixedBuffer" are skipped by AddVariable.
        /// </summary>
        private bool IsFixedBuffer(object o)
        {
            FieldInfo fieldInfo = o as FieldInfo;

            if ((fieldInfo != null) && fieldInfo.FieldType.Name.Contains("e__FixedBuffer"))
                return true;
            return false;
        }
        /// <summary>
        /// Add variable to class
        /// </summary>
        /// <param name="member"></param>
        /// <param name="upperEntity"></param>
        private void AddVariable(CAIMember member, ITtdEntity upperEntity)
        {
            // Fields become Attributes filled by FillVariable, and events become Attributes typed
            // as an Event template by FillEvent. Private and fixed-buffer fields, and references
            // of any other kind, add nothing.
            if (IsPrivate(member.Reference))
                return;

            if (IsFixedBuffer(member.Reference))
                return;

            if (member.Reference is FieldInfo)
            {
                ITtdEntity eAttribute = pModel.New("Attribute");
                if (member.Name != null)
                    eAttribute.SetValue("Name", member.Name);
                // The attribute is attached to its owner before it is filled, so it stays in the
                // model even if filling throws.
                upperEntity.SetEntity("OwnedMember", eAttribute);
                FillVariable((FieldInfo)(member.Reference), eAttribute);
            }
            else if (member.Reference is EventInfo)
            {
                ITtdEntity eAttribute = pModel.New("Attribute");
                if (member.Name != null)
                    eAttribute.SetValue("Name", member.Name);
                upperEntity.SetEntity("OwnedMember", eAttribute);
                FillEvent((EventInfo)(member.Reference), eAttribute);
            }
        }
        /// <summary>
        /// Add properties to class
        /// </summary>
        /// <param name="member"></param>
        /// <param name="upperEntity"></param>
        private void AddProperty(CAIMember member, ITtdEntity upperEntity)
        {
            // Properties whose names contain an implemented interface's name are skipped.
            // Indexers, meaning properties with index parameters, become "[]" operations; all
            // others become derived Attributes with Get and Set markers.
            if (member.Reference is PropertyInfo && !NameContainsInterfaceQualifier((MemberInfo)member.Reference))
            {
                ParameterInfo[] indexParams = ((PropertyInfo)(member.Reference)).GetIndexParameters();
                if (indexParams.Length > 0)
                {
                    ITtdEntity eOperation = pModel.New("Operation");
                    // Special case for indexer, which really an operation with
                    // one ore more arguments
                    eOperation.SetValue("Name", "[]");
                    eOperation.SetValue("Derived", "true");
                    upperEntity.SetEntity("OwnedMember", eOperation);
                    FillIndexer((PropertyInfo)(member.Reference), indexParams, eOperation);
                }
                else
                {
                    ITtdEntity eAttribute = pModel.New("Attribute");
                    if (member.Name != null)
                        eAttribute.SetValue("Name", member.Name);
                    eAttribute.SetValue("Derived", "true");
                    upperEntity.SetEntity("OwnedMember", eAttribute);
                    FillProperty((PropertyInfo)(member.Reference), eAttribute);
                }
            }
        }

        /// <summary>
        /// Check if method is from interface
        /// </summary>
        /// <param name="methodBase"></param>
        /// <returns></returns>
        private bool IsInInterface(MethodBase methodBase)
        {
            // True only when the method's declaring type is an interface; FillMethod uses this to
            // leave interface methods non-virtual.
            if (methodBase == null)
                return false;
            Type decType = methodBase.DeclaringType;
            if (decType != null && decType.IsInterface)
                return true;
            return false;
        }

        private bool FillMethod(MethodBase infoBase, ITtdEntity entityMethod, bool showReturnParam)
        {           
            // Returns false only when the parameters cannot be read. Visibility is set for private
            // and public only, so protected and internal methods keep the default.
            ParameterInfo[] methodParams = GetAvalableParameters(infoBase);
            if (methodParams == null) return false;

            if (infoBase.IsAbstract)
                entityMethod.SetValue("IsAbstract", "true");
            if (infoBase.IsPrivate)
                entityMethod.SetValue("Visibility", "VkPrivate");
            else if (infoBase.IsPublic)
                entityMethod.SetValue("Visibility", "VkPublic");
            if (infoBase.IsStatic)
                entityMethod.SetValue("OwnerScope", "OskClassifier");
            // Reflection reports interface methods as virtual, which this test excludes. Such
            // methods are still marked abstract above.
            if (infoBase.IsVirtual && !IsInInterface(infoBase))
                entityMethod.SetValue("Virtuality", "VkVirtual");
            if (infoBase.IsGenericMethod)
                SetGenericMethodParameters(infoBase, entityMethod);

            // Generate method parameters
            foreach (ParameterInfo methodParam in methodParams)
            {
                // Parameters flagged as return values are skipped here; the return type is added
                // separately below.
                if (methodParam != null && !methodParam.IsRetval)
                {
                    ITtdEntity entityParam = pModel.New("Parameter");
                    if (methodParam.Name != null)
                        entityParam.SetValue("Name", methodParam.Name);
                    FillParameter(methodParam, entityParam);
                    entityMethod.SetEntity("Parameter", entityParam);
                }
            }

            // Constructors are not MethodInfo, so they never get a return parameter.
            if (infoBase is MethodInfo)
            {
                if (showReturnParam)
                {
                    string strU2Type = GetU2Type(((MethodInfo)infoBase).ReturnParameter.ParameterType);
                    // Void returns are recognised by comparing the unparsed type text, so this
                    // test depends on GetU2Type producing exactly this string for System.Void.
                    if (strU2Type != "::System::Void")
                    {
                        ITtdEntity entityReturn = pModel.New("Parameter");
                        entityReturn.SetValue("Direction", "DkReturn");
                        entityReturn.SetValue("Type", "ref: " + strU2Type);
                        entityMethod.SetEntity("Parameter", entityReturn);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Fill class variable members
        /// </summary>
        /// <param name="info"></param>
        /// <param name="entityVariable"></param>
        private void FillVariable(FieldInfo info, ITtdEntity entityVariable)
        {
            // The field type is stored as a "ref:" name. Visibility is set only for private or
            // public fields. Static fields get classifier scope.
            entityVariable.SetValue("Type", "ref: " + GetU2Type(info.FieldType));
            if (info.IsPrivate)
                entityVariable.SetValue("Visibility", "VkPrivate");
            else if (info.IsPublic)
                entityVariable.SetValue("Visibility", "VkPublic");
            if (info.IsStatic)
                entityVariable.SetValue("OwnerScope", "OskClassifier");
            // Only constants that pass IsConstant become frozen; readonly fields are marked by a
            // stereotype instead.
            if (IsConstant(info))
                entityVariable.SetValue("Changeability", "CkFrozen");
            if ((info.Attributes & FieldAttributes.InitOnly) == FieldAttributes.InitOnly)
                ApplyStereotypeByGuid(entityVariable, "@TTDCSharpPredefined@readonly");
        }

        /// <summary>
        /// Fill parameters
        /// </summary>
        /// <param name="info"></param>
        /// <param name="parameterEntity"></param>
        private void FillParameter(ParameterInfo info, ITtdEntity parameterEntity)
        {
            // By-ref parameters get a direction: out if flagged IsOut, otherwise in-out. Plain
            // parameters keep the default direction. TypeSelector resolves a by-ref type to its
            // element type.
            parameterEntity.SetValue("Type", "ref: " + GetU2Type(info.ParameterType));
            if (info.ParameterType.IsByRef)
            {
                if (info.IsOut)
                    parameterEntity.SetValue("Direction", "DkOut");
                else
                    parameterEntity.SetValue("Direction", "DkInOut");
            }
        } 
        /// <summary>
        /// Fill properties
        /// </summary>
        /// <param name="info"></param>
        /// <param name="entityProperty"></param>
        private void FillProperty(PropertyInfo info, ITtdEntity entityProperty)
        {
            // Empty Get and Set operations only mark which accessors exist; their bodies and
            // visibilities are not modelled.
            entityProperty.SetValue("Type", "ref: " + GetU2Type(info.PropertyType));
            SetPropertyVisibility(info, entityProperty);
            if (info.CanRead)
            {
                ITtdEntity getProc = pModel.New("Operation");
                entityProperty.SetEntity("Get", getProc);
            }
            if (info.CanWrite)
            {
                ITtdEntity setProc = pModel.New("Operation");
                entityProperty.SetEntity("Set", setProc);
            }
        }
        /// <summary>
        /// Similar to property but with params field
        /// </summary>
        /// <param name="info"></param>
        /// <param name="indexerParams"></param>
        /// <param name="indexerEnity"></param>
        private void FillIndexer(PropertyInfo info, IEnumerable<ParameterInfo> indexerParams, ITtdEntity indexerEnity)
        {
            // Abstractness is taken from the first accessor; non-public accessors are included by
            // GetAccessors(true).
            SetPropertyVisibility(info, indexerEnity);
            if (info.GetAccessors(true)[0].IsAbstract)
                indexerEnity.SetValue("IsAbstract", "true");
            // Generated parameters
            foreach (ParameterInfo indexerParam in indexerParams)
            {
                ITtdEntity entityParam = pModel.New("Parameter");
                if (indexerParam.Name != null)
                    entityParam.SetValue("Name", indexerParam.Name);
                FillParameter(indexerParam, entityParam);
                // Index parameters are placed at their declared Position, and the return parameter
                // is added after them.
                indexerEnity.SetEntity("Parameter", entityParam, indexerParam.Position);
            }

            // Generate return parameter
            ITtdEntity entityReturn = pModel.New("Parameter");
            entityReturn.SetValue("Direction", "DkReturn");
            entityReturn.SetValue("Type", "ref: " + GetU2Type(info.PropertyType));
            indexerEnity.SetEntity("Parameter", entityReturn);
            {
                if (info.CanRead)
                {
                    ITtdEntity getProc = pModel.New("Operation");
                    indexerEnity.SetEntity("Get", getProc);
                }
                if (info.CanWrite)
                {
                    ITtdEntity setProc = pModel.New("Operation");
                    indexerEnity.SetEntity("Set", setProc);
                }
            }
        }
        /// <summary>
        /// Fill event
        /// </summary>
        /// <param name="info"></param>
        /// <param name="eventEnity"></param>
        private void FillEvent(EventInfo info, ITtdEntity eventEnity)
        {
            // Set event type
            ITtdEntity typeHoleder = pModel.New("TemplateInstantiation");
            // The event's type is an Event template instantiated with the handler type's qualified
            // name, unparsed to text and stored as a "ref:" name. With a null handler type, no
            // Type is set.
            if (info.EventHandlerType != null)
            {
                // For example, a handler type named System.EventHandler becomes an identifier
                // chain System::EventHandler, used as the template argument.
                string strTypeName = MakeQualifier(info.EventHandlerType.FullName ?? info.EventHandlerType.Name);
                ITtdEntity templateParam = MakeScopeSequence(strTypeName);
                typeHoleder.SetValue("Name", "Event");
                typeHoleder.SetEntity("ActualTemplateParameter", templateParam);
                strTypeName = typeHoleder.Unparse();
                eventEnity.SetValue("Type", "ref: " + strTypeName);
            }
            // Set virtuality
            if (info.GetAddMethod() != null)
            {
                if ((info.GetAddMethod().Attributes & MethodAttributes.Virtual) == MethodAttributes.Virtual)
                    eventEnity.SetValue("Virtuality", "VkVirtual");
                return;
            }
            else if (info.GetRemoveMethod() != null)
            {
                if ((info.GetRemoveMethod().Attributes & MethodAttributes.Virtual) == MethodAttributes.Virtual)
                    eventEnity.SetValue("Virtuality", "VkVirtual");
                return;
            }
        }

        /// <summary>
        /// Converts a .NET type to the model's text form by building an entity with TypeSelector
        /// and unparsing it. A null type yields the text "::".
        /// </summary>
        private string GetU2Type(Type type)
        {
            ITtdEntity fieldType = TypeSelector(type);
            if (fieldType == null)
                return "::";
            
            return fieldType.Unparse();            
        }

        /// <summary>
        /// The order of the tests matters. Nullable is checked before the generic test because
        /// Nullable of T is itself generic, and generic parameters go to PrimitiveOrUserType as
        /// plain names. For example, int[] becomes SArray of the identifier chain System::Int32.
        /// </summary>
        private ITtdEntity TypeSelector(Type type)
        {
            // check if type acceptable
            if (type == null) return null;
            if (type.IsArray)
                return ArrayType(type);
            else if (type.IsPointer)
            {
                // everything is qualified
                return PointerType(type);
            }
            else if (IsNullable(type))
                return NullableType(type);
            else if (type.IsGenericParameter)
            {
                return PrimitiveOrUserType(type);
            }
            else if (type.IsGenericType)
                return GenericType(type);
            else if (type.IsByRef)
                return InOutType(type);
            else
                return PrimitiveOrUserType(type);
        }

        /// <summary>
        /// Resolves a by-ref type to its element type. If that yields nothing, a name built from
        /// the by-ref type itself is used instead.
        /// </summary>
        private ITtdEntity InOutType(Type type)
        {
            if (type != null)
            {
                Type subType = GetInOutSubType(type);
                ITtdEntity retVal = TypeSelector(subType);
                if (retVal == null)
                {
                    string strFullName = type.FullName ?? type.Namespace + type.Name;
                    retVal = MakeScopeSequence(MakeQualifier(strFullName));
                }
                return retVal;
            }
            return null;
        }

        /// <summary>
        /// Builds System::Nullable with one actual template parameter. The argument is resolved
        /// through GetNullableSubType; when no loaded assembly knows it, an identifier from its
        /// qualified name is used.
        /// </summary>
        private ITtdEntity NullableType(Type fieldType)
        {
            ITtdEntity eTType = pModel.New("TemplateInstantiation");
            ITtdEntity eScStID = MakeScopeSequence("System");
            eTType.SetValue("Name", "Nullable");
            eTType.SetEntity("ScopeQualifier", eScStID);
            // Make subType
            string strType;
            ITtdEntity eTemplP = TypeSelector(GetNullableSubType(fieldType, out strType));
            if (eTemplP == null)
                eTemplP = MakeScopeSequence(MakeQualifier(strType));
            eTType.SetEntity("ActualTemplateParameter", eTemplP);

            return eTType;
        }

        /// <summary>
        /// A rank of 1 gives SArray of the element type. Any higher rank gives MArray of the
        /// element type plus an integer rank, so int[,] becomes MArray with Int32 and 2. A jagged
        /// int[][] nests as SArray of SArray.
        /// </summary>
        private ITtdEntity ArrayType(Type fieldType)
        {
            ITtdEntity eTParam = pModel.New("TemplateInstantiation");
            int nRank;
            Type subType = GetArraySubType(fieldType, out nRank);
            ITtdEntity tempP = TypeSelector(subType);
            if (tempP == null)
            {
                // create identifier
                string arrName = fieldType.FullName ?? fieldType.Namespace + fieldType.Name;
                tempP = MakeScopeSequence(MakeQualifier(arrName));
            }
            eTParam.SetEntity("ActualTemplateParameter", tempP);
            if (nRank == 1)
                eTParam.SetValue("Name", "SArray");
            else
            {
                eTParam.SetValue("Name", "MArray");
                ITtdEntity ti = pModel.New("IntegerValue");
                ti.SetValue("ValueString", nRank.ToString());
                eTParam.SetEntity("ActualTemplateParameter", ti);
            }

            return eTParam;
        }

        /// <summary>
        /// void* and char* map to fixed identifiers. Every other pointer becomes CPtr of its
        /// element type, so int** nests as CPtr of CPtr of Int32.
        /// </summary>
        private ITtdEntity PointerType(Type fieldType)
        {
             // Workaround for void (CVoid) and char (Charstring)
            if (fieldType.FullName == "System.Void*")
            {
                ITtdEntity tidVoid = pModel.New("Ident");
                tidVoid.SetValue("Name", "void*");
                return tidVoid;
            }
            else if (fieldType.FullName == "System.Char*")
            {
                ITtdEntity tidVoid = pModel.New("Ident");
                tidVoid.SetValue("Name", "char*");
                return tidVoid;
            }
            ITtdEntity eTParam = pModel.New("TemplateInstantiation");
            // Can not determine type fo pointer.
            eTParam.SetValue("Name", "CPtr");
            ITtdEntity tempP = TypeSelector(GetPointerSubType(fieldType));
            if (tempP == null)
            {
                // Create identifier
                string ptrName = fieldType.FullName ?? fieldType.Namespace + fieldType.Name;
                tempP = MakeScopeSequence(MakeQualifier(ptrName));
            }            
            eTParam.SetEntity("ActualTemplateParameter", tempP);
            return eTParam;
        }

        /// <summary>
        /// Uses the full name when there is one, or the plain name otherwise. For example,
        /// Ns.Outer+Inner becomes the identifier chain Ns::Outer::Inner.
        /// </summary>
        private ITtdEntity PrimitiveOrUserType(Type fieldType)
        {
            if (fieldType != null)
            {
                // Create our identifier
                string strType = MakeQualifier(fieldType.FullName ?? fieldType.Name);
                ITtdEntity eIded = MakeScopeSequence(strType);
                return eIded;
            }
            return pModel.New("Ident");
        }

        /// <summary>
        /// Splits the generic definition's name into a last segment and a scope. For example,
        /// Dictionary`2 in System.Collections.Generic gives the name Dictionary, the scope
        /// System::Collections::Generic, and one actual parameter each for String and Int32.
        /// </summary>
        private ITtdEntity GenericType(Type genericType)
        {
            ITtdEntity e = pModel.New("TemplateInstantiation");
            string strTypeName = (genericType.GetGenericTypeDefinition().FullName ?? genericType.GetGenericTypeDefinition().Name);
            strTypeName = GetGenericClassName(strTypeName);
            strTypeName = MakeQualifier(strTypeName);
            int iLastColon = strTypeName.LastIndexOf("::");
            string name;
            if (iLastColon > 0)
            {
                name = strTypeName.Substring(iLastColon + 2);
                strTypeName = strTypeName.Remove(iLastColon);
            }
            else
                name = strTypeName;
            if (name!=null)
                e.SetValue("Name", name);
            ITtdEntity eScope = MakeScopeSequence(strTypeName);
            if (eScope != null)
                e.SetEntity("ScopeQualifier", eScope);
            foreach (Type t in genericType.GetGenericArguments())
            {
                ITtdEntity eParam = TypeSelector(t);
                if (eParam != null)
                    e.SetEntity("ActualTemplateParameter", eParam);
            }
            return e;
        }

        /// <summary>
        /// A null parent, such as the base type of System.Object, adds nothing; otherwise a
        /// Generalization referencing the parent's type text is added.
        /// </summary>
        private void SetTypeAsParent(Type parentType, ITtdEntity entity)
        {
            if (parentType == null)
                return;
            ITtdEntity generalizarion = pModel.New("Generalization");
            string strType = GetU2Type(parentType);
            generalizarion.SetValue("Parent", "ref: " + strType);
            entity.SetEntity("Generalization", generalizarion);
        }

        /// <summary>
        /// Any exception from GetParameters, such as a failure to load a parameter type, is
        /// reported as null, and FillMethod then fails.
        /// </summary>
        private ParameterInfo[] GetAvalableParameters(MethodBase method)
        {
            try
            {
                ParameterInfo[] parameters = method.GetParameters();
                return parameters;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Constructors are excluded by the MethodInfo test. Any special-name method whose name
        /// contains "op_" counts as an operator.
        /// </summary>
        private bool IsOperator(MethodBase info)
        {
            if (info is MethodInfo && info.IsSpecialName && info.Name.Contains("op_"))
                return true;
            return false;
        }
        /// <summary>
        /// Conversion operators are named after their return type, stripped of its arity suffix and
        /// qualified, and take an explicit or implicit stereotype with no return parameter. For
        /// example, op_Implicit returning System.Decimal is named System::Decimal. Other operators
        /// get their symbol and keep the return.
        /// </summary>
        private void SetOperatorName(MethodBase info, ITtdEntity opertorEntity, out bool showReturnValue)
        {
            int nImpl;
            string strName = TranslateOperatorName(info.Name, out nImpl);
            string strConstrName = null;
            if (nImpl == 1 || nImpl == 2)
                strConstrName = GetGenericClassName(((MethodInfo)info).ReturnType.FullName ?? ((MethodInfo)info).ReturnType.Name);
            switch (nImpl)
            {
                case 1: // Explicit type converstion
                    showReturnValue = false;
                    opertorEntity.SetValue("Name", MakeQualifier(strConstrName));
                    ApplyStereotype(opertorEntity, "explicitTypeConvOperator");
                    break;
                case 2: // Implicit conversion
                    showReturnValue = false;
                    opertorEntity.SetValue("Name", MakeQualifier(strConstrName));
                    ApplyStereotype(opertorEntity, "implicitTypeConvOperator");
                    break;
                default:
                    showReturnValue = true;
                    if (strName != null)
                        opertorEntity.SetValue("Name", strName);
                    break;
            }
        }
        /// <summary>
        /// Convert .NET operator to Uml
        /// </summary>
        /// <param name="strSrcName"></param>
        /// <param name="ImplExpl"></param>
        /// <returns></returns>
        private string TranslateOperatorName(string strSrcName, out int ImplExpl)
        {
            // Unary and binary forms share a symbol ("+" and "-"); the model tells them apart by
            // parameter count. Any name not listed is returned unchanged, and the two conversion
            // cases return an empty name and set the flag.
            ImplExpl = 0;
            switch (strSrcName)
            {
                case "op_Equality":
                    return "==";
                case "op_Inequality":
                    return "!=";
                case "op_Explicit":
                    ImplExpl = 1; // Explicit type convert
                    return "";
                case "op_Implicit":
                    ImplExpl = 2; // Implicit type convert
                    return "";
                case "op_GreaterThan":
                    return ">";
                case "op_LessThan":
                    return "<";
                case "op_GreaterThanOrEqual":
                    return ">=";
                case "op_LessThanOrEqual":
                    return "<=";
                case "op_BitwiseAnd":
                    return "&";
                case "op_BitwiseOr":
                    return "|";
                case "op_ExclusiveOr":
                    return "^";
                case "op_Addition":
                case "op_UnaryPlus":
                    return "+";
                case "op_Subtraction":
                case "op_UnaryNegation":
                    return "-";
                case "op_Multiply":
                    return "*";
                case "op_Division":
                    return "/";
                case "op_Modulus":
                    return "%";
                case "op_RightShift":
                    return ">>";
                case "op_LeftShift":
                    return "<<";
                case "op_LogicalNot":
                    return "!";
                case "op_Increment":
                    return "++";
                case "op_Decrement":
                    return "--";
                case "op_True":
                    return "true";
                case "op_False":
                    return "false";
                case "op_OnesComplement":
                    return "~";
            }
            return strSrcName;
        }

        /// <summary>
        /// Set common visibility and virtuality accriding to .NET language feature
        /// </summary>
        /// <param name="memberType"></param>
        /// <param name="entity"></param>
        private void SetVisibilityAndModifiers(Type memberType, ITtdEntity entity)
        {
            // Public and nested public types become public, and nested private types private;
            // other nested kinds keep the default. Abstract takes precedence over sealed, so
            // static classes are marked abstract only, while structs and enums, being sealed,
            // become finalized.
            if (memberType.IsPublic || memberType.IsNestedPublic)
                entity.SetValue("Visibility", "VkPublic");
            else if (memberType.IsNestedPrivate)
                entity.SetValue("Visibility", "VkPrivate");
            if (memberType.IsAbstract)
                entity.SetValue("IsAbstract", "true");
            else if (memberType.IsSealed)
                entity.SetValue("Virtuality", "VkFinalized");
            // Top-level non-public types and nested internal types additionally get the internal
            // stereotype.
            if (memberType.IsNotPublic || memberType.IsNestedAssembly)
                ApplyStereotype(entity, "internal");
        }

        /// <summary>
        /// Set the visibility of a property or indexer from its most visible accessor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="entity"></param>
        private void SetPropertyVisibility(PropertyInfo info, ITtdEntity entity)
        {
            // Property visibility comes from its accessors: private if every accessor is private,
            // otherwise public if any accessor is public. For example, a public getter with a
            // private setter makes the property public.
            MethodInfo[] accessors = info.GetAccessors(true);
            if (Array.TrueForAll(accessors, accessor => accessor.IsPrivate))
                entity.SetValue("Visibility", "VkPrivate");
            else if (Array.Exists(accessors, accessor => accessor.IsPublic))
                entity.SetValue("Visibility", "VkPublic");
        }

        /// <summary>
        /// Make valid U2::name from .NET name
        /// </summary>
        /// <param name="strDotNETName"></param>
        private string MakeQualifier(string strDotNETName)
        {
            // Dots and plus signs both become "::"; a null name gives an empty string. For
            // example, Ns.Outer+Inner becomes Ns::Outer::Inner.
            string strU2Qual = "";
            if (strDotNETName != null)
            {
                strU2Qual = strDotNETName.Replace(".", "::");
                strU2Qual = strU2Qual.Replace("+", "::");
            }
            return strU2Qual;
        }

        /// <summary>
        /// Apply stereotype
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="strStereotypeName"></param>
        private void ApplyStereotype(ITtdEntity entity, string strStereotypeName)
        {
            // Refers to the stereotype by name through "ref:", while ApplyStereotypeByGuid uses
            // "uid:" with a GUID-style identifier.
            ITtdEntity stereoType = pModel.New("InstanceExpr");
            stereoType.SetValue("InstanceOf", "ref:" + strStereotypeName);
            entity.SetEntity("StereotypeInstance", stereoType);
        }

        private void ApplyStereotypeByGuid(ITtdEntity entity, string strStereotypeName)
        {
            ITtdEntity stereoType = pModel.New("InstanceExpr");
            stereoType.SetValue("InstanceOf", "uid:" + strStereotypeName);
            entity.SetEntity("StereotypeInstance", stereoType);
        }

        private void ApplyImplicitInheritance(ITtdEntity entity, string uid)
        {
            // Only entities of kind Signature get the dependency; for any other entity the call
            // does nothing.
            if (entity != null && entity.IsKindOf("Signature"))
            {
                ITtdEntity dependency = pModel.New("Dependency");
                entity.SetEntity("ClientDependency", dependency);
                ApplyStereotypeByGuid(dependency, "@Predefined@implicitInheritance");
                dependency.SetValue("Supplier", "uid:" + uid);
            }
        }

        /// <summary>
        /// Return true if field is constant
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        private bool IsConstant(FieldInfo field)
        {
            // Literal fields are always static in .NET, so in practice this excludes only
            // protected constants, which are left changeable.
            if (field.IsLiteral && field.IsStatic && !field.IsFamily)
                return true;

            return false;
        }
        
        /// <summary>
        /// Return types of inner of array
        /// </summary>
        /// <param name="type"></param>
        /// <param name="nDimension"></param>
        /// <returns></returns>
        private Type GetArraySubType(Type type, out int nDimension)
        {
            // A vector and a one-dimensional array both report rank 1; the element type may itself
            // be an array.
            nDimension = type.GetArrayRank();
            return type.GetElementType();
        }

        private Type GetPointerSubType(Type pointerType)
        {
            return pointerType.GetElementType();
        }

        private Type GetInOutSubType(Type inOutType)
        {
            return inOutType.GetElementType();
        }

        /// <summary>
        /// Return inner type of nullable
        /// </summary>
        /// <param name="nullableType"></param>
        /// <returns></returns>
        private Type GetNullableSubType(Type nullableType, out string strType)
        {
            // For a generic type with one argument, searches the loaded assemblies by the
            // argument's full name and returns the first match, leaving strType empty. If none is
            // found, it returns null with the name in strType. For example, int? is found as
            // System.Int32.
            Type rt = null;
            strType = "";
            if (nullableType.IsGenericType)
            {
                string tn = nullableType.FullName??nullableType.Name;
                Type[] subType = nullableType.GetGenericArguments();
                if (subType.Length == 1)
                    tn = subType[0].FullName??subType[0].Name;
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    rt = a.GetType(tn);
                    if (rt!=null)
                    {
                        return rt;
                    }
                }
                strType = tn;
            }
            return rt;
        }
        /// <summary>
        /// Make and apply scope from string ("System::Windows::Forms")
        /// </summary>
        /// <param name="strType"></param>
        /// <returns></returns>
        private ITtdEntity MakeScopeSequence(string strType)
        {
            // Splits recursively at the last "::", so "System::Windows::Forms" becomes Forms
            // scoped by Windows scoped by System. Only an outermost "System" or "Microsoft" gets a
            // global scope. An empty string gives an unnamed identifier.
            int nLastColon = strType.LastIndexOf("::");
            ITtdEntity eIdent;
            // A "::" at position 0 is not split, so such a string becomes a single identifier.
            if (nLastColon > 0)
            {
                string strName = strType.Substring(nLastColon + 2);
                eIdent = pModel.New("Ident");
                if (strName != null)
                    eIdent.SetValue("Name", strName);
                eIdent.SetEntity("ScopeQualifier", MakeScopeSequence(strType.Substring(0, nLastColon)));
                return eIdent;
            }
            eIdent = pModel.New("Ident");
            if (strType != "")
                eIdent.SetValue("Name", strType);
            if (strType == "System" || strType == "Microsoft")
            {
                ITtdEntity eGI = pModel.New("GlobalScopeIdent");
                eIdent.SetEntity("ScopeQualifier", eGI);
            }
            return eIdent;
        }

        private bool IsNullable(Type type)
        {
            // Only instantiations of Nullable of T match; a generic type that merely has a
            // nullable argument does not.
            if (type != null)
            {
                // A type counts as nullable only if it is an instantiation of Nullable of T; a
                // generic type with a nullable argument is not one.
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                    return true;
            }
            return false;
        }

        private string GetGenericClassName(string className)
        {
            // Cuts the name at the first backtick when it is not the first character, so "List`1"
            // gives "List". Empty names and names without a backtick are returned unchanged.
            string subName = "";
            if (className != "")
            {
                int nCharPos = className.IndexOf('`');
                if (nCharPos > 0)
                    subName = className.Remove(nCharPos);
            }
            if (subName != "")
                return subName;
            return className;
        }

        /// <summary>
        /// Add definition to root of U2 model
        /// </summary>
        /// <param name="artifact">Entity of U2 model</param>
        /// <param name="entity">Entity definition which should be put in the root</param>
        private void ManifestEntity(ITtdEntity artifact, ITtdEntity entity)
        {
            // Does nothing if either argument is null or the entity is not a Definition. Otherwise
            // it adds a dependency from the artifact to the entity, stereotyped as manifest.
            if (artifact == null || entity == null)
                return;
            if (entity.IsKindOf("Definition"))
            {
                ITtdEntity dependency = pModel.New("Dependency");
                artifact.SetEntity("ClientDependency", dependency);
                // Traceability dependency stereotype
                dependency.SetEntity("Supplier", entity);
                ApplyStereotype(dependency, "manifest");
            }
        }

        private string CreateU2FileName(Assembly m_currentAssembly)
        {
            // Invalid file name characters, commas and spaces all become underscores. For example,
            // "Lib, Culture=neutral" becomes "Lib__Culture=neutral".
            string strFileName = m_currentAssembly.FullName;
            
            // Fix interop.
            Char[] invalidChars = Path.GetInvalidFileNameChars();
            foreach (char ch in invalidChars)
            {
                strFileName = strFileName.Replace(ch, '_');
            }
            strFileName = strFileName.Replace(',', '_');
            strFileName = strFileName.Replace(' ', '_');

            // The path joins OutputU2Path and the name with a backslash and adds ".u2"; it is
            // recorded in OutputFiles before the resource exists.
            strFileName = settings.OutputU2Path + "\\" + strFileName + ".u2";
            _outputFiles.Add(strFileName);
            return strFileName;
        }

        #endregion
    }
    #endregion
}
