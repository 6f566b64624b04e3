// Stand-in for the Spring.NET object container: the interfaces the parts name and one small context
// that hands out objects registered by name, in code, instead of reading object definitions from XML.
using System;
using System.Collections.Generic;

namespace Spring.Objects.Factory
{
    public interface IObjectFactory
    {
        object GetObject(string name);
    }
}

namespace Spring.Objects.Factory.Config
{
    public interface IObjectPostProcessor
    {
        object PostProcessBeforeInitialization(object instance, string name);
        object PostProcessAfterInitialization(object instance, string name);
    }
}

namespace Spring.Context
{
    public interface IApplicationContext : Spring.Objects.Factory.IObjectFactory
    {
        object ConfigureObject(object target, string name);
    }

    public interface IApplicationContextAware
    {
        IApplicationContext ApplicationContext { set; }
    }
}

namespace Spring.Context.Support
{
    using Spring.Objects.Factory.Config;

    /// <summary>
    /// Objects registered by name: a ready singleton, a factory called once (singleton) or on each
    /// request (prototype), and configurers run by ConfigureObject. Each object it creates or first
    /// hands out gets this context when it is context-aware and then passes the post-processors.
    /// </summary>
    public class StaticApplicationContext : IApplicationContext
    {
        private class Definition
        {
            public Func<object> Factory;
            public bool Singleton;
            public object Instance;
            public bool Initialized;
            public Action<object> Configurer;
        }

        private readonly Dictionary<string, Definition> definitions = new Dictionary<string, Definition>();
        private readonly List<IObjectPostProcessor> postProcessors = new List<IObjectPostProcessor>();
        private readonly object sync = new object();

        public void RegisterSingleton(string name, object instance)
        {
            Register(name, new Definition { Singleton = true, Instance = instance, Factory = () => instance });
        }

        public void RegisterSingleton(string name, Func<object> factory)
        {
            Register(name, new Definition { Singleton = true, Factory = factory });
        }

        public void RegisterPrototype(string name, Func<object> factory)
        {
            Register(name, new Definition { Factory = factory });
        }

        public void RegisterConfigurer(string name, Action<object> configurer)
        {
            Register(name, new Definition { Configurer = configurer });
        }

        public void AddObjectPostProcessor(IObjectPostProcessor postProcessor)
        {
            postProcessors.Add(postProcessor);
        }

        public object GetObject(string name)
        {
            Definition definition = Find(name);
            if (definition.Factory == null)
                throw new InvalidOperationException("No object named '" + name + "' can be created.");
            lock (sync)
            {
                if (!definition.Singleton)
                    return Initialize(definition.Factory(), name);
                if (!definition.Initialized)
                {
                    definition.Instance = Initialize(definition.Instance ?? definition.Factory(), name);
                    definition.Initialized = true;
                }
                return definition.Instance;
            }
        }

        public object ConfigureObject(object target, string name)
        {
            Definition definition = Find(name);
            if (definition.Configurer != null)
                definition.Configurer(target);
            return Initialize(target, name);
        }

        private void Register(string name, Definition definition)
        {
            lock (sync)
            {
                Definition existing;
                if (definitions.TryGetValue(name, out existing) && definition.Factory == null)
                    existing.Configurer = definition.Configurer;
                else
                {
                    if (existing != null && definition.Configurer == null)
                        definition.Configurer = existing.Configurer;
                    definitions[name] = definition;
                }
            }
        }

        private Definition Find(string name)
        {
            lock (sync)
            {
                Definition definition;
                // An unknown or null name throws KeyNotFoundException in this stub, where
                // Spring.NET's GetObject throws NoSuchObjectDefinitionException.
                if (name == null || !definitions.TryGetValue(name, out definition))
                    throw new KeyNotFoundException("No object named '" + name + "' is defined.");
                return definition;
            }
        }

        private object Initialize(object instance, string name)
        {
            var aware = instance as IApplicationContextAware;
            if (aware != null)
                aware.ApplicationContext = this;
            foreach (IObjectPostProcessor postProcessor in postProcessors)
                instance = postProcessor.PostProcessBeforeInitialization(instance, name);
            foreach (IObjectPostProcessor postProcessor in postProcessors)
                instance = postProcessor.PostProcessAfterInitialization(instance, name);
            return instance;
        }
    }
}
