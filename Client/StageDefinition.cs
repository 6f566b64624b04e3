using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Elvizo.IXNEDEX.Managers.Assemblies;

namespace Client
{
    /// <summary>
    /// A stage of the stage list shipped with the Client: its plug-in assembly, the model, view and
    /// localizer types, its field schema and its default options.
    /// </summary>
    public class StageDefinition
    {
        public string Name { get; private set; }
        public string Assembly { get; private set; }
        public string Model { get; private set; }
        public string View { get; private set; }
        public string Localizer { get; private set; }
        public string Configuration { get; private set; }
        public NameValueCollection Options { get; private set; }
        public IAssemblyCache AssemblyCache { get; set; }

        /// <summary>
        /// Reads stages.xml from the folder; the field schema file is read from there too.
        /// </summary>
        public static List<StageDefinition> Load(string folder)
        {
            return XDocument.Load(Path.Combine(folder, "stages.xml")).Root.Elements("stage").Select(e =>
            {
                var stage = new StageDefinition
                {
                    Name = (string)e.Attribute("name"),
                    Assembly = (string)e.Attribute("assembly"),
                    Model = (string)e.Attribute("model"),
                    View = (string)e.Attribute("view"),
                    Localizer = (string)e.Attribute("localizer"),
                    Options = new NameValueCollection()
                };
                string schema = (string)e.Attribute("configuration");
                if (schema != null)
                    stage.Configuration = File.ReadAllText(Path.Combine(folder, schema));
                foreach (XElement option in e.Elements("option"))
                    stage.Options[(string)option.Attribute("key")] = (string)option.Attribute("value");
                return stage;
            }).ToList();
        }

        /// <summary>
        /// An instance of one of the plug-in's types, loaded through the assembly cache.
        /// </summary>
        public object Create(string typeName)
        {
            var result = AssemblyCache.Get(Assembly);
            if (result.Assembly == null)
                throw new InvalidOperationException(result.ToString());
            return Activator.CreateInstance(result.Assembly.GetType(typeName, true), true);
        }
    }
}
