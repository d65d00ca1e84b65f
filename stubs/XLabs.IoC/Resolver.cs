// Small working replacement for XLabs.IoC (not served by NuGet here): a type-to-instance registry,
// with only the members that the app calls.
using System;
using System.Collections.Generic;

namespace XLabs.Ioc
{
    public interface IResolver
    {
        T Resolve<T>() where T : class;
    }

    /// <summary>
    /// The app-wide resolver. It is set once; a new one needs ResetResolver first.
    /// </summary>
    public static class Resolver
    {
        private static IResolver _resolver;

        public static T Resolve<T>() where T : class
        {
            if (_resolver == null)
            {
                throw new InvalidOperationException("No resolver is set.");
            }
            return _resolver.Resolve<T>();
        }

        public static void ResetResolver()
        {
            _resolver = null;
        }

        public static void SetResolver(IResolver resolver)
        {
            if (_resolver != null)
            {
                throw new InvalidOperationException("A resolver is already set; reset it first.");
            }
            _resolver = resolver;
        }
    }

    public class SimpleContainer : IResolver
    {
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        public void Register<T>(T instance) where T : class
        {
            _instances[typeof(T)] = instance;
        }

        public IResolver GetResolver()
        {
            return this;
        }

        T IResolver.Resolve<T>()
        {
            if (!_instances.TryGetValue(typeof(T), out var instance))
            {
                throw new InvalidOperationException(typeof(T).FullName + " is not registered.");
            }
            return (T)instance;
        }
    }
}
