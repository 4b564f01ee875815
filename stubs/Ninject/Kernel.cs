// Stand-in for Ninject (not served): the kernel, modules and activation context, written from
// the calls this project makes. A small working container: bindings, singleton/transient/thread/
// custom scopes, modules, Get/GetAll, constructor choice, [Inject] constructors, properties and
// methods, constructor arguments and property values, activation/deactivation, disposal of
// scoped instances with the kernel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Ninject.Activation;
using Ninject.Modules;
using Ninject.Parameters;
using Ninject.Planning.Bindings;
using Ninject.Syntax;

namespace Ninject
{
	/// <summary>Marks the constructor to use, or properties and methods to fill after construction.</summary>
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Field)]
	public class InjectAttribute : Attribute { }

	public class ActivationException : Exception
	{
		public ActivationException(string message) : base(message) { }
		public ActivationException(string message, Exception inner) : base(message, inner) { }
	}

	public interface IKernel : IDisposable
	{
		IBindingToSyntax<T> Bind<T>();
		IBindingToSyntax<T1, T2> Bind<T1, T2>();
		IBindingToSyntax<object> Bind(params Type[] services);
		IBindingToSyntax<T> Rebind<T>();
		void Unbind<T>();
		void Unbind(Type service);
		void AddBinding(IBinding binding);
		void RemoveBinding(IBinding binding);
		IEnumerable<IBinding> GetBindings(Type service);

		T Get<T>(params IParameter[] parameters);
		object Get(Type service, params IParameter[] parameters);
		IEnumerable<T> GetAll<T>(params IParameter[] parameters);
		bool Release(object instance);

		void Load(params INinjectModule[] modules);
		void Load(IEnumerable<INinjectModule> modules);
		void Load<TModule>() where TModule : INinjectModule, new();
		IEnumerable<INinjectModule> GetModules();
	}

	public class StandardKernel : BindingRoot, IKernel
	{
		private class CacheEntry
		{
			public WeakReference Scope;
			public BindingConfiguration Configuration;
			public object Instance;
			public IContext Context;
		}

		private readonly object sync = new object();
		private readonly List<IBinding> bindings = new List<IBinding>();
		private readonly List<INinjectModule> modules = new List<INinjectModule>();
		private readonly List<CacheEntry> cache = new List<CacheEntry>();
		private readonly Dictionary<BindingConfiguration, List<CacheEntry>> cacheIndex = new Dictionary<BindingConfiguration, List<CacheEntry>>();
		private readonly ConditionalWeakTable<object, object> activated = new ConditionalWeakTable<object, object>();
		private int scopedActivations;

		public StandardKernel(params INinjectModule[] modules)
		{
			Bind<IKernel>().ToConstant(this).InTransientScope();
			Load(modules);
		}

		private bool isDisposed;

		#region bindings
		public override void AddBinding(IBinding binding)
		{
			lock (sync) bindings.Add(binding);
		}

		public override void RemoveBinding(IBinding binding)
		{
			lock (sync) bindings.Remove(binding);
		}

		public override void Unbind(Type service)
		{
			lock (sync) bindings.RemoveAll(b => b.Service == service);
		}

		public IEnumerable<IBinding> GetBindings(Type service)
		{
			lock (sync)
				return bindings.Where(b => b.Service == service).ToList();
		}
		#endregion

		#region modules
		public void Load(params INinjectModule[] modules)
		{
			Load((IEnumerable<INinjectModule>)modules);
		}

		public void Load(IEnumerable<INinjectModule> modules)
		{
			// A null module list is ignored here, while Ninject's kernel throws
			// ArgumentNullException for it.
			if (modules == null) return;
			// Modules are added without any check on their Name, so loading two modules with the
			// same Name runs both. Ninject instead refuses a second module whose name is already
			// loaded and throws NotSupportedException.
			foreach (var module in modules)
			{
				lock (sync) this.modules.Add(module);
				module.OnLoad(this);
			}
		}

		public void Load<TModule>() where TModule : INinjectModule, new()
		{
			Load(new TModule());
		}

		public IEnumerable<INinjectModule> GetModules()
		{
			lock (sync) return modules.ToList();
		}
		#endregion

		#region resolution
		public T Get<T>(params IParameter[] parameters)
		{
			return (T)Get(typeof(T), parameters);
		}

		public object Get(Type service, params IParameter[] parameters)
		{
			return ResolveOne(new Request(service, null, parameters));
		}

		public IEnumerable<T> GetAll<T>(params IParameter[] parameters)
		{
			var request = new Request(typeof(T), null, parameters);
			// Every instance is created before GetAll returns, whereas Ninject's GetAll resolves
			// lazily as the result is enumerated. In this stub an activation error therefore
			// surfaces at the call itself, not during enumeration.
			return MatchingBindings(typeof(T), true).Select(b => (T)Activate(b, request)).ToList();
		}

		/// <summary>Drops the instance from its scopes and deactivates it.</summary>
		public bool Release(object instance)
		{
			List<CacheEntry> released;
			lock (sync)
			{
				released = cache.Where(e => ReferenceEquals(e.Instance, instance)).ToList();
				cache.RemoveAll(released.Contains);
				Reindex();
			}
			released.ForEach(Deactivate);
			return released.Count > 0;
		}

		private static bool IsSelfBindable(Type type)
		{
			return !type.IsInterface && !type.IsAbstract && !type.IsValueType && type != typeof(string)
				&& !type.ContainsGenericParameters && !typeof(Delegate).IsAssignableFrom(type) && !type.IsArray;
		}

		private static Type CollectionElement(Type type)
		{
			if (type.IsArray) return type.GetElementType();
			if (type.IsGenericType)
			{
				var definition = type.GetGenericTypeDefinition();
				if (definition == typeof(IEnumerable<>) || definition == typeof(ICollection<>)
					|| definition == typeof(IList<>) || definition == typeof(List<>))
					return type.GetGenericArguments()[0];
			}
			return null;
		}

		/// <summary>Explicit bindings; when there are none, an implicit self-binding for a concrete class.</summary>
		private List<IBinding> MatchingBindings(Type service, bool selfBind)
		{
			lock (sync)
			{
				var list = GetBindings(service).ToList();
				// Explicit bindings win over implicit self-bindings.
				if (list.Any(b => !b.IsImplicit)) list.RemoveAll(b => b.IsImplicit);
				if (list.Count == 0 && selfBind && IsSelfBindable(service))
				{
					var binding = new Binding(service, new BindingConfiguration()) { IsImplicit = true };
					bindings.Add(binding);
					list.Add(binding);
				}
				return list;
			}
		}

		private bool CanResolve(Type service, bool selfBind)
		{
			return GetBindings(service).Any() || (selfBind && IsSelfBindable(service));
		}

		private object ResolveOne(Request request)
		{
			if (isDisposed) throw new ObjectDisposedException("StandardKernel");
			// Cycles are caught only by nesting depth. A chain deeper than 64 requests is reported
			// as cyclical even when no binding repeats, and a real cycle fails only when it
			// reaches depth 65. Ninject instead detects a binding that is already active in the
			// request chain.
			if (request.Depth > 64) throw new ActivationException("Error activating " + request.Service + ": cyclical dependency.");
			var list = MatchingBindings(request.Service, true);
			if (list.Count == 0)
				throw new ActivationException("Error activating " + request.Service + ": no matching bindings are available, and the type is not self-bindable." + request.Trail());
			if (list.Count > 1)
				throw new ActivationException("Error activating " + request.Service + ": more than one matching bindings are available." + request.Trail());
			return Activate(list[0], request);
		}

		private object Activate(IBinding binding, Request request)
		{
			var configuration = binding.Configuration;
			var context = new Context(this, request, binding, request.Parameters.Concat(configuration.Parameters).ToList());
			var scope = configuration.ScopeCallback == null ? null : configuration.ScopeCallback(context);
			if (scope == null) return Create(context);
			// One creation at a time per binding, so a scope gets one instance.
			lock (configuration)
			{
				lock (sync)
				{
					// Dead scopes are pruned only on every hundredth scoped activation (the 100th,
					// the 200th and so on), not by Ninject's periodic cache pruner. Instances
					// whose scope object was collected therefore stay undeactivated and undisposed
					// until that count is reached.
					if (++scopedActivations % 100 == 0) Prune();
					List<CacheEntry> entries;
					var entry = cacheIndex.TryGetValue(configuration, out entries) ? entries.FirstOrDefault(e => ReferenceEquals(e.Scope.Target, scope)) : null;
					if (entry != null) return entry.Instance;
				}
				var instance = Create(context);
				lock (sync)
				{
					var entry = new CacheEntry { Scope = new WeakReference(scope), Configuration = configuration, Instance = instance, Context = context };
					cache.Add(entry);
					List<CacheEntry> entries;
					if (!cacheIndex.TryGetValue(configuration, out entries)) cacheIndex[configuration] = entries = new List<CacheEntry>();
					entries.Add(entry);
				}
				return instance;
			}
		}

		/// <summary>Deactivates instances whose scope object is gone.</summary>
		private void Prune()
		{
			var dead = cache.Where(e => !e.Scope.IsAlive).ToList();
			if (dead.Count == 0) return;
			cache.RemoveAll(dead.Contains);
			Reindex();
			dead.ForEach(Deactivate);
		}

		private void Reindex()
		{
			cacheIndex.Clear();
			foreach (var group in cache.GroupBy(e => e.Configuration)) cacheIndex[group.Key] = group.ToList();
		}

		private void Deactivate(CacheEntry entry)
		{
			if (entry.Instance == null) return;
			foreach (var action in entry.Configuration.DeactivationActions) action(entry.Context, entry.Instance);
			var disposable = entry.Instance as IDisposable;
			if (disposable != null && !ReferenceEquals(disposable, this)) disposable.Dispose();
		}

		private object Create(Context context)
		{
			var configuration = context.Binding.Configuration;
			object instance;
			if (configuration.HasConstant) instance = configuration.Constant;
			else if (configuration.Method != null) instance = configuration.Method(context);
			else
			{
				instance = Construct(configuration.ImplementationType ?? context.Request.Service, context);
			}
			if (instance == null || instance.GetType().IsValueType) return instance;
			object marker;
			lock (sync)
			{
				if (activated.TryGetValue(instance, out marker)) return instance;
				activated.Add(instance, null);
			}
			InjectMembers(instance, context);
			foreach (var action in configuration.ActivationActions) action(context, instance);
			return instance;
		}

		private object Construct(Type type, Context context)
		{
			var constructors = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance);
			if (constructors.Length == 0)
				throw new ActivationException("Error activating " + type + ": no public constructor." + ((Request)context.Request).Trail());
			var constructor = constructors.FirstOrDefault(c => c.IsDefined(typeof(InjectAttribute), true))
				?? constructors.OrderByDescending(c => Score(c, context)).First();
			var arguments = constructor.GetParameters().Select(p => ParameterValue(p, context)).ToArray();
			try
			{
				return constructor.Invoke(arguments);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		/// <summary>Constructors whose every parameter can be given win; among them the longest.</summary>
		private int Score(ConstructorInfo constructor, Context context)
		{
			var parameters = constructor.GetParameters();
			var resolvable = parameters.Count(p => ConstructorArgument(p, context) != null || p.HasDefaultValue
				|| CollectionElement(p.ParameterType) != null || CanResolve(p.ParameterType, true));
			return resolvable == parameters.Length ? parameters.Length : resolvable - 1000;
		}

		private static IParameter ConstructorArgument(ParameterInfo parameter, Context context)
		{
			return context.Parameters.OfType<ConstructorArgument>().FirstOrDefault(a => a.Name == parameter.Name);
		}

		private object ParameterValue(ParameterInfo parameter, Context context)
		{
			var argument = ConstructorArgument(parameter, context);
			if (argument != null) return argument.GetValue(context);
			var type = parameter.ParameterType;
			if (parameter.HasDefaultValue && !GetBindings(type).Any()) return parameter.DefaultValue;
			return ResolveTarget(type, context, parameter.Name);
		}

		private object ResolveTarget(Type type, Context context, string name)
		{
			var element = CollectionElement(type);
			if (element != null)
			{
				var all = MatchingBindings(element, false).Select(b => Activate(b, new Request(element, context, null))).ToList();
				var array = Array.CreateInstance(element, all.Count);
				for (int i = 0; i < all.Count; i++) array.SetValue(all[i], i);
				if (type.IsArray || type.GetGenericTypeDefinition() != typeof(List<>)) return array;
				return Activator.CreateInstance(type, array);
			}
			return ResolveOne(new Request(type, context, null) { Target = name });
		}

		private void InjectMembers(object instance, Context context)
		{
			var type = instance.GetType();
			foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
				if (property.CanWrite && property.IsDefined(typeof(InjectAttribute), true))
					property.SetValue(instance, ResolveTarget(property.PropertyType, context, property.Name), null);
			foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
				if (method.IsDefined(typeof(InjectAttribute), true))
					method.Invoke(instance, method.GetParameters().Select(p => ResolveTarget(p.ParameterType, context, p.Name)).ToArray());
			foreach (var value in context.Parameters.OfType<PropertyValue>())
			{
				var property = type.GetProperty(value.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (property == null) throw new ActivationException("Error activating " + type + ": no property " + value.Name + ".");
				property.SetValue(instance, value.GetValue(context), null);
			}
		}
		#endregion

		/// <summary>Deactivates (and disposes) every scoped instance, newest first.</summary>
		public void Dispose()
		{
			if (isDisposed) return;
			List<CacheEntry> entries;
			lock (sync)
			{
				entries = cache.ToList();
				cache.Clear();
				cacheIndex.Clear();
			}
			entries.Reverse();
			entries.ForEach(Deactivate);
			isDisposed = true;
		}
	}
}

namespace Ninject.Activation
{
	public interface IRequest
	{
		Type Service { get; }
		IContext ParentContext { get; }
		IRequest ParentRequest { get; }
		int Depth { get; }
		ICollection<IParameter> Parameters { get; }
	}

	public interface IContext
	{
		IKernel Kernel { get; }
		IRequest Request { get; }
		IBinding Binding { get; }
		ICollection<IParameter> Parameters { get; }
	}

	public class Request : IRequest
	{
		public Request(Type service, IContext parentContext, IEnumerable<IParameter> parameters)
		{
			Service = service;
			ParentContext = parentContext;
			ParentRequest = parentContext == null ? null : parentContext.Request;
			Depth = ParentRequest == null ? 0 : ParentRequest.Depth + 1;
			Parameters = (parameters ?? Enumerable.Empty<IParameter>()).ToList();
		}
		public Type Service { get; private set; }
		public IContext ParentContext { get; private set; }
		public IRequest ParentRequest { get; private set; }
		public int Depth { get; private set; }
		public ICollection<IParameter> Parameters { get; private set; }
		/// <summary>Name of the parameter or property being filled, if any.</summary>
		public string Target { get; set; }

		internal string Trail()
		{
			var text = "";
			for (IRequest r = this; r != null; r = r.ParentRequest)
				text += Environment.NewLine + "  " + ((r as Request)?.Target != null ? ((Request)r).Target + " : " : "") + r.Service;
			return text;
		}
	}

	public class Context : IContext
	{
		public Context(IKernel kernel, IRequest request, IBinding binding, ICollection<IParameter> parameters)
		{
			Kernel = kernel;
			Request = request;
			Binding = binding;
			Parameters = parameters;
		}
		public IKernel Kernel { get; private set; }
		public IRequest Request { get; private set; }
		public IBinding Binding { get; private set; }
		public ICollection<IParameter> Parameters { get; private set; }
	}
}

namespace Ninject.Modules
{
	public interface INinjectModule
	{
		string Name { get; }
		IKernel Kernel { get; }
		void OnLoad(IKernel kernel);
		void OnUnload(IKernel kernel);
	}

	/// <summary>A set of bindings loaded into a kernel; Load() makes them.</summary>
	public abstract class NinjectModule : BindingRoot, INinjectModule
	{
		private readonly List<IBinding> bindings = new List<IBinding>();

		public IKernel Kernel { get; private set; }
		public virtual string Name { get { return GetType().FullName; } }
		public ICollection<IBinding> Bindings { get { return bindings; } }

		public void OnLoad(IKernel kernel)
		{
			Kernel = kernel;
			Load();
		}

		public void OnUnload(IKernel kernel)
		{
			Unload();
			foreach (var binding in bindings) kernel.RemoveBinding(binding);
			bindings.Clear();
			Kernel = null;
		}

		public abstract void Load();
		public virtual void Unload() { }

		public override void AddBinding(IBinding binding)
		{
			bindings.Add(binding);
			Kernel.AddBinding(binding);
		}

		public override void RemoveBinding(IBinding binding)
		{
			bindings.Remove(binding);
			Kernel.RemoveBinding(binding);
		}

		public override void Unbind(Type service)
		{
			bindings.RemoveAll(b => b.Service == service);
			Kernel.Unbind(service);
		}
	}
}
