// Stand-in for U2ModelAccessTypeLib, the modelling tool's model access API (a COM type library
// that comes only with the tool). It has only the members the importer and the add-in call, over a
// plain in-memory model whose resources Save writes as plain text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace U2ModelAccessTypeLib
{
    /// <summary>
    /// A model element: named features holding values (strings) and entities.
    /// </summary>
    public interface ITtdEntity
    {
        /// <summary>Sets the value at the position, or appends it when the position is the count.</summary>
        void SetValue(string feature, string value, int index = 0);
        /// <summary>The value at the position; null when there is none.</summary>
        string GetValue(string feature, int index = 0);
        /// <summary>Inserts the entity at the position; without one it is appended.</summary>
        void SetEntity(string feature, ITtdEntity entity, int index = -1);
        ITtdEntity GetEntity(string feature, int index);
        ITtdEntities GetEntities(string feature);
        ITtdEntity GetOwner();
        /// <summary>The entities whose reference feature of that name holds this entity.</summary>
        ITtdEntities GetReferringEntities(string feature);
        /// <summary>For a stereotype instance: the value of a tag given as "stereotype (. tag .)".</summary>
        ITtdEntity GetTaggedValue(string expression, ITtdEntity context);
        bool IsKindOf(string metaclass);
        string Unparse();
        void Bind(string feature);
        void Locate();
        void MetaVisit(ITtdMetaVisitCallback callback, bool flag);
    }

    /// <summary>
    /// A list of entities, indexed from 1.
    /// </summary>
    public interface ITtdEntities : IEnumerable
    {
        int Count { get; }
        ITtdEntity this[int index] { get; }
    }

    /// <summary>
    /// A model file; its top-level elements are in the feature "Root".
    /// </summary>
    public interface ITtdResource : ITtdEntity
    {
    }

    /// <summary>
    /// The session model, which also owns the top-level elements.
    /// </summary>
    public interface ITtdModel : ITtdEntity
    {
        ITtdEntity New(string metaclass);
        ITtdResource CreateResource(string path);
        ITtdEntities Parse(string text, string kind);
        ITtdEntity FindByGuid(string guid);
        void InvokeAgent(ITtdEntity agent, ITtdEntity context, ref object parameters);
        void Save();
    }

    public interface ITtdMetaVisitCallback
    {
        void OnVisitedEntity(ITtdEntity visitedEntity);
        void OnAfterVisitedEntity(ITtdEntity visitedEntity);
    }

    /// <summary>
    /// Opens a project of the tool and gives its model.
    /// </summary>
    public class TTD_ModelAccessClass
    {
        public virtual ITtdModel LoadProject(string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("Cannot load project " + path, path);
            return new TtdModel();
        }
    }

    public class TtdEntities : ITtdEntities
    {
        public readonly List<ITtdEntity> Entities = new List<ITtdEntity>();

        public int Count { get { return Entities.Count; } }
        public ITtdEntity this[int index] { get { return Entities[index - 1]; } }
        public IEnumerator GetEnumerator() { return Entities.GetEnumerator(); }
    }

    public class TtdEntity : ITtdEntity
    {
        /// <summary>Features that refer to an entity without owning it.</summary>
        static readonly string[] s_arrReferenceFeatures = { "InstanceOf", "Supplier", "Type", "Root", "Element" };
        /// <summary>The metaclasses each kind asked by the callers takes in.</summary>
        static readonly Dictionary<string, string> s_mapKinds = new Dictionary<string, string>
        {
            { "Classifier", " Class Interface DataType Stereotype Delegate Artifact " },
            { "Signature", " Class Interface DataType Stereotype Delegate " },
            { "Definition", " Package Artifact Class Interface DataType Stereotype Delegate Operation Attribute Literal Parameter " },
        };

        protected TtdModel m_cModel;
        protected string m_strMetaclass;
        TtdEntity m_eOwner;
        /// <summary>Each feature's items in order: strings for values, entities otherwise.</summary>
        protected Dictionary<string, List<object>> m_mapFeatures = new Dictionary<string, List<object>>();
        List<KeyValuePair<string, ITtdEntity>> m_lReferrers = new List<KeyValuePair<string, ITtdEntity>>();

        public TtdEntity(TtdModel model, string metaclass)
        {
            m_cModel = model;
            m_strMetaclass = metaclass;
        }

        List<object> Items(string feature)
        {
            if (!m_mapFeatures.ContainsKey(feature))
                m_mapFeatures[feature] = new List<object>();
            return m_mapFeatures[feature];
        }

        public virtual void SetValue(string feature, string value, int index = 0)
        {
            List<object> items = Items(feature);
            if (index < items.Count)
                items[index] = value;
            else
                items.Add(value);
        }

        public virtual string GetValue(string feature, int index = 0)
        {
            List<object> items = Items(feature);
            return index < items.Count ? items[index] as string : null;
        }

        public virtual void SetEntity(string feature, ITtdEntity entity, int index = -1)
        {
            List<object> items = Items(feature);
            items.Insert(index < 0 || index > items.Count ? items.Count : index, entity);
            TtdEntity e = entity as TtdEntity;
            if (e == null)
                return;
            if (Array.IndexOf(s_arrReferenceFeatures, feature) >= 0)
            {
                e.m_lReferrers.Add(new KeyValuePair<string, ITtdEntity>(feature, this));
                return;
            }
            // An owned entity moves from its former owner.
            if (e.m_eOwner != null && e.m_eOwner != this)
                foreach (List<object> ownerItems in e.m_eOwner.m_mapFeatures.Values)
                    ownerItems.Remove(e);
            e.m_eOwner = this;
        }

        public virtual ITtdEntity GetEntity(string feature, int index)
        {
            List<object> items = Items(feature);
            return index < items.Count ? items[index] as ITtdEntity : null;
        }

        public virtual ITtdEntities GetEntities(string feature)
        {
            TtdEntities result = new TtdEntities();
            foreach (object item in Items(feature))
                if (item is ITtdEntity)
                    result.Entities.Add((ITtdEntity)item);
            return result;
        }

        public virtual ITtdEntity GetOwner()
        {
            return m_eOwner;
        }

        public virtual ITtdEntities GetReferringEntities(string feature)
        {
            TtdEntities result = new TtdEntities();
            foreach (KeyValuePair<string, ITtdEntity> referrer in m_lReferrers)
                if (referrer.Key == feature)
                    result.Entities.Add(referrer.Value);
            return result;
        }

        public virtual ITtdEntity GetTaggedValue(string expression, ITtdEntity context)
        {
            Match query = TtdModel.s_rxInstance.Match(expression);
            ITtdEntity stereotype = GetEntity("InstanceOf", 0);
            string strStereotype = stereotype != null ? stereotype.GetValue("Name") : (GetValue("InstanceOf") ?? "").Replace("ref:", "");
            if (!query.Success || strStereotype != query.Groups[1].Value)
                return null;
            foreach (ITtdEntity tag in GetEntities("Expression"))
            {
                ITtdEntity left = tag.GetEntity("LeftOperand", 0);
                if (left != null && left.GetValue("Name") == query.Groups[2].Value.Trim())
                    return tag.GetEntity("RightOperand", 0);
            }
            return null;
        }

        public virtual bool IsKindOf(string metaclass)
        {
            return metaclass == m_strMetaclass
                || (s_mapKinds.ContainsKey(metaclass) && s_mapKinds[metaclass].Contains(" " + m_strMetaclass + " "));
        }

        /// <summary>
        /// Renders an identifier with its scope ("::System::Void", a global scope renders empty),
        /// a template instantiation ("Name&lt;arg, arg&gt;"), a value, or else the name.
        /// </summary>
        public virtual string Unparse()
        {
            if (m_strMetaclass == "GlobalScopeIdent")
                return "";
            if (m_strMetaclass == "CharstringValue")
                return "\"" + GetValue("ValueString") + "\"";
            if (m_strMetaclass.EndsWith("Value"))
                return GetValue("ValueString");
            ITtdEntity scope = GetEntity("ScopeQualifier", 0);
            string strText = (scope != null ? scope.Unparse() + "::" : "") + GetValue("Name");
            if (m_strMetaclass == "TemplateInstantiation")
            {
                List<string> arguments = new List<string>();
                foreach (ITtdEntity argument in GetEntities("ActualTemplateParameter"))
                    arguments.Add(argument.Unparse());
                strText += "<" + string.Join(", ", arguments.ToArray()) + ">";
            }
            return strText;
        }

        /// <summary>
        /// References stay as the text they were given ("ref:", "uid:"), so there is nothing to bind.
        /// </summary>
        public virtual void Bind(string feature)
        {
        }

        /// <summary>
        /// Shows the entity in the tool: recorded in the model's LocatedEntities.
        /// </summary>
        public virtual void Locate()
        {
            m_cModel.LocatedEntities.Add(this);
        }

        /// <summary>
        /// Visits this entity and all it owns, depth first; the flag is not read.
        /// </summary>
        public virtual void MetaVisit(ITtdMetaVisitCallback callback, bool flag)
        {
            callback.OnVisitedEntity(this);
            foreach (KeyValuePair<string, TtdEntity> owned in Owned())
                owned.Value.MetaVisit(callback, flag);
            callback.OnAfterVisitedEntity(this);
        }

        /// <summary>
        /// This entity or the first it owns, depth first, that matches; null when none does.
        /// </summary>
        public TtdEntity Find(Predicate<TtdEntity> match)
        {
            if (match(this))
                return this;
            foreach (KeyValuePair<string, TtdEntity> owned in Owned())
            {
                TtdEntity found = owned.Value.Find(match);
                if (found != null)
                    return found;
            }
            return null;
        }

        List<KeyValuePair<string, TtdEntity>> Owned()
        {
            List<KeyValuePair<string, TtdEntity>> owned = new List<KeyValuePair<string, TtdEntity>>();
            foreach (KeyValuePair<string, List<object>> feature in m_mapFeatures)
                foreach (object item in feature.Value)
                    if (item is TtdEntity && ((TtdEntity)item).m_eOwner == this)
                        owned.Add(new KeyValuePair<string, TtdEntity>(feature.Key, (TtdEntity)item));
            return owned;
        }

        /// <summary>
        /// Writes one line for this entity (its owning feature, metaclass, values and references),
        /// then the entities it owns one level deeper.
        /// </summary>
        public void Write(List<string> lines, string feature, int depth)
        {
            StringBuilder line = new StringBuilder(new string(' ', 2 * depth));
            line.Append(feature != null ? feature + ": " : "").Append(m_strMetaclass);
            foreach (KeyValuePair<string, List<object>> values in m_mapFeatures)
                foreach (object item in values.Value)
                    if (item is string)
                        line.Append(' ').Append(values.Key).Append("=\"").Append(item).Append('"');
                    else if (((ITtdEntity)item).GetOwner() != this)
                        line.Append(' ').Append(values.Key).Append("->\"").Append(((ITtdEntity)item).Unparse()).Append('"');
            lines.Add(line.ToString());
            foreach (KeyValuePair<string, TtdEntity> owned in Owned())
                owned.Value.Write(lines, owned.Key, depth + 1);
        }
    }

    public class TtdResource : TtdEntity, ITtdResource
    {
        string m_strPath;

        /// <summary>
        /// The path is kept as a full path.
        /// </summary>
        public TtdResource(TtdModel model, string path)
            : base(model, "Resource")
        {
            m_strPath = System.IO.Path.GetFullPath(path);
        }

        /// <summary>
        /// Writes the roots and all they own to the resource's path, one line an entity.
        /// </summary>
        public virtual void Save()
        {
            List<string> lines = new List<string>();
            foreach (TtdEntity root in GetEntities("Root"))
                root.Write(lines, null, 0);
            File.WriteAllLines(m_strPath, lines.ToArray());
        }
    }

    /// <summary>
    /// One agent call: the agent's guid, its context entity and the parameters it was given.
    /// </summary>
    public class TtdAgentCall
    {
        public string Agent;
        public ITtdEntity Context;
        public object Parameters;
    }

    public class TtdModel : TtdEntity, ITtdModel
    {
        /// <summary>"stereotype (. tags .)"</summary>
        internal static readonly Regex s_rxInstance = new Regex(@"^\s*([\w:]+)\s*\(\.(.*)\.\)\s*$", RegexOptions.Singleline);
        /// <summary>"tag = value", the value a string or a name.</summary>
        static readonly Regex s_rxTag = new Regex(@"(\w+)\s*=\s*(""((?:[^""\\]|\\.)*)""|[\w:]+)");
        /// <summary>The tool's predefined agents and stereotypes the callers name, by guid.</summary>
        static readonly string[] s_arrAgents = { "@TTDAgent@NameResolutionManager", "@TTDAgent@ActivateCGAddins",
            "@TTDCSharp@ImportCSProject", "@TTDCSharp@UpdateCSModel", "@TTDCppImport@ImportCppProject",
            "@TTDCppImport@UpdateCppModel", "@TTDFileModel@GetEntityFromFilePosition" };
        static readonly string[] s_arrStereotypes = { "@TTDCSharp@cSharpMSVCProject", "@TTDCppImport@cppImportSpecification",
            "@Predefined@openNamespace", "@Predefined@implicitInheritance", "@TTDCSharpPredefined@readonly" };

        Dictionary<string, ITtdEntity> m_mapPredefined = new Dictionary<string, ITtdEntity>();
        public readonly List<TtdResource> Resources = new List<TtdResource>();
        public readonly List<TtdAgentCall> AgentCalls = new List<TtdAgentCall>();
        public readonly List<ITtdEntity> LocatedEntities = new List<ITtdEntity>();

        public TtdModel()
            : base(null, "Model")
        {
            m_cModel = this;
        }

        public virtual ITtdEntity New(string metaclass)
        {
            return new TtdEntity(this, metaclass);
        }

        public virtual ITtdResource CreateResource(string path)
        {
            TtdResource resource = new TtdResource(this, path);
            Resources.Add(resource);
            return resource;
        }

        /// <summary>
        /// Reads a stereotype instance, "stereotype (. tag = "text", tag = name .)", into an
        /// InstanceExpr whose Expression holds one BinaryExpr a tag.
        /// </summary>
        public virtual ITtdEntities Parse(string text, string kind)
        {
            Match instance = s_rxInstance.Match(text);
            if (!instance.Success)
                throw new ArgumentException("Syntax error in " + kind + ": " + text);
            ITtdEntity eInstance = New("InstanceExpr");
            eInstance.SetValue("InstanceOf", "ref:" + instance.Groups[1].Value);
            foreach (Match tag in s_rxTag.Matches(instance.Groups[2].Value))
            {
                ITtdEntity eTag = New("BinaryExpr");
                ITtdEntity eName = New("Ident");
                eName.SetValue("Name", tag.Groups[1].Value);
                ITtdEntity eValue = New(tag.Groups[3].Success ? "CharstringValue" : "Ident");
                if (tag.Groups[3].Success)
                    eValue.SetValue("ValueString", Regex.Unescape(tag.Groups[3].Value));
                else
                    eValue.SetValue("Name", tag.Groups[2].Value);
                eTag.SetValue("Operation", "ref:'\\='");
                eTag.SetEntity("LeftOperand", eName);
                eTag.SetEntity("RightOperand", eValue);
                eInstance.SetEntity("Expression", eTag);
            }
            TtdEntities result = new TtdEntities();
            result.Entities.Add(eInstance);
            return result;
        }

        /// <summary>
        /// The predefined agent or stereotype with that guid (named by the guid's last part), always
        /// the same entity; null for any other guid.
        /// </summary>
        public virtual ITtdEntity FindByGuid(string guid)
        {
            if (!m_mapPredefined.ContainsKey(guid))
            {
                bool bAgent = Array.IndexOf(s_arrAgents, guid) >= 0;
                if (!bAgent && Array.IndexOf(s_arrStereotypes, guid) < 0)
                    return null;
                ITtdEntity predefined = New(bAgent ? "Agent" : "Stereotype");
                predefined.SetValue("Name", guid.Substring(guid.LastIndexOf('@') + 1));
                m_mapPredefined[guid] = predefined;
            }
            return m_mapPredefined[guid];
        }

        /// <summary>
        /// Records the call in AgentCalls; the agent itself belongs to the tool, except
        /// GetEntityFromFilePosition (slots: 0 path, 1 line, 3 entity out, 4 error text out), which
        /// finds the entity whose values "File" (case aside, as paths on Windows) and "Line" are the
        /// path and line.
        /// </summary>
        public virtual void InvokeAgent(ITtdEntity agent, ITtdEntity context, ref object parameters)
        {
            string strGuid = null;
            foreach (KeyValuePair<string, ITtdEntity> predefined in m_mapPredefined)
                if (predefined.Value == agent)
                    strGuid = predefined.Key;
            AgentCalls.Add(new TtdAgentCall { Agent = strGuid, Context = context, Parameters = parameters });
            if (strGuid == "@TTDFileModel@GetEntityFromFilePosition")
            {
                object[] slots = (object[])parameters;
                slots[3] = Find(e => string.Equals(e.GetValue("File"), (string)slots[0], StringComparison.OrdinalIgnoreCase)
                    && e.GetValue("Line") == slots[1].ToString());
                if (slots[3] == null)
                    slots[4] = "No model element was made from line " + slots[1] + " of " + slots[0] + ".";
            }
        }

        public virtual void Save()
        {
            foreach (TtdResource resource in Resources)
                resource.Save();
        }
    }
}
