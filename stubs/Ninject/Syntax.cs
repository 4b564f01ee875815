// Stand-in for Ninject (not served): the fluent binding syntax, bindings and parameters,
// written from the calls this project makes (Bind/To/ToSelf/ToConstant/ToMethod, scopes,
// WithConstructorArgument/WithPropertyValue, OnActivation/OnDeactivation).
using System;
using System.Collections.Generic;
using System.Threading;
using Ninject.Activation;
using Ninject.Parameters;
using Ninject.Planning.Bindings;

namespace Ninject.Planning.Bindings
{
	/// <summary>What a binding does; shared by the services of one Bind&lt;T1, T2&gt;().</summary>
	public class BindingConfiguration
	{
		public Type ImplementationType { get; set; }
		public bool HasConstant { get; set; }
		public object Constant { get; set; }
		public Func<IContext, object> Method { get; set; }
		/// <summary>Returns the scope object; null means transient.</summary>
		public Func<IContext, object> ScopeCallback { get; set; }
		public readonly List<IParameter> Parameters = new List<IParameter>();
		public readonly List<Action<IContext, object>> ActivationActions = new List<Action<IContext, object>>();
		public readonly List<Action<IContext, object>> DeactivationActions = new List<Action<IContext, object>>();
	}

	public interface IBinding
	{
		Type Service { get; }
		BindingConfiguration Configuration { get; }
		bool IsImplicit { get; }
	}

	public class Binding : IBinding
	{
		public Binding(Type service, BindingConfiguration configuration)
		{
			Service = service;
			Configuration = configuration;
		}
		public Type Service { get; private set; }
		public BindingConfiguration Configuration { get; private set; }
		public bool IsImplicit { get; set; }
		public override string ToString() { return "Binding of " + Service; }
	}
}

namespace Ninject.Parameters
{
	public interface IParameter
	{
		string Name { get; }
		/// <summary>
		/// Ninject's IParameter.GetValue also takes the injection target, and its interface carries
		/// ShouldInherit; this stub passes only the context and has no inheritance.
		/// </summary>
		object GetValue(IContext context);
	}

	public abstract class Parameter : IParameter
	{
		private readonly Func<IContext, object> valueCallback;
		protected Parameter(string name, object value) : this(name, c => value) { }
		protected Parameter(string name, Func<IContext, object> valueCallback)
		{
			Name = name;
			this.valueCallback = valueCallback;
		}
		public string Name { get; private set; }
		public object GetValue(IContext context) { return valueCallback(context); }
	}

	/// <summary>Value for the constructor parameter of this name.</summary>
	public class ConstructorArgument : Parameter
	{
		public ConstructorArgument(string name, object value) : base(name, value) { }
	}

	/// <summary>Value set into the property of this name after the instance is made.</summary>
	public class PropertyValue : Parameter
	{
		public PropertyValue(string name, object value) : base(name, value) { }
	}
}

namespace Ninject.Syntax
{
	public interface IFluentSyntax { }

	/// <summary>
	/// Ninject's interface also offers To(Type), ToProvider and ToConstructor; this stub declares
	/// only the four targets below.
	/// </summary>
	public interface IBindingToSyntax<T> : IFluentSyntax
	{
		IBindingWhenInNamedWithOrOnSyntax<TImplementation> To<TImplementation>() where TImplementation : T;
		IBindingWhenInNamedWithOrOnSyntax<T> ToSelf();
		IBindingWhenInNamedWithOrOnSyntax<TImplementation> ToConstant<TImplementation>(TImplementation value) where TImplementation : T;
		IBindingWhenInNamedWithOrOnSyntax<T> ToMethod(Func<IContext, T> method);
	}

	/// <summary>
	/// Ninject's two-service form also has ToMethod, ToConstant and ToProvider; this stub declares
	/// only To.
	/// </summary>
	public interface IBindingToSyntax<T1, T2> : IFluentSyntax
	{
		IBindingWhenInNamedWithOrOnSyntax<TImplementation> To<TImplementation>() where TImplementation : T1, T2;
	}

	public interface IBindingInSyntax<T> : IFluentSyntax
	{
		IBindingWhenInNamedWithOrOnSyntax<T> InSingletonScope();
		IBindingWhenInNamedWithOrOnSyntax<T> InTransientScope();
		IBindingWhenInNamedWithOrOnSyntax<T> InThreadScope();
		IBindingWhenInNamedWithOrOnSyntax<T> InScope(Func<IContext, object> scope);
	}

	public interface IBindingWithSyntax<T> : IFluentSyntax
	{
		IBindingWhenInNamedWithOrOnSyntax<T> WithConstructorArgument(string name, object value);
		IBindingWhenInNamedWithOrOnSyntax<T> WithPropertyValue(string name, object value);
	}

	public interface IBindingOnSyntax<T> : IFluentSyntax
	{
		IBindingWhenInNamedWithOrOnSyntax<T> OnActivation(Action<T> action);
		IBindingWhenInNamedWithOrOnSyntax<T> OnDeactivation(Action<T> action);
	}

	public interface IBindingWithOrOnSyntax<T> : IBindingWithSyntax<T>, IBindingOnSyntax<T> { }
	public interface IBindingNamedWithOrOnSyntax<T> : IBindingWithOrOnSyntax<T> { }
	public interface IBindingInNamedWithOrOnSyntax<T> : IBindingInSyntax<T>, IBindingNamedWithOrOnSyntax<T> { }
	/// <summary>
	/// Ninject's interface of this name also carries the When and Named conditions; this stub
	/// declares neither, so only scope, parameter and activation calls chain from here.
	/// </summary>
	public interface IBindingWhenInNamedWithOrOnSyntax<T> : IBindingInNamedWithOrOnSyntax<T> { }

	/// <summary>Fills one BindingConfiguration step by step.</summary>
	public class BindingBuilder<T> : IBindingToSyntax<T>, IBindingWhenInNamedWithOrOnSyntax<T>
	{
		internal static readonly Func<IContext, object> SingletonScope = c => c.Kernel;
		internal static readonly Func<IContext, object> ThreadScope = c => Thread.CurrentThread;

		public BindingBuilder(BindingConfiguration configuration)
		{
			Configuration = configuration;
		}

		public BindingConfiguration Configuration { get; private set; }

		public IBindingWhenInNamedWithOrOnSyntax<TImplementation> To<TImplementation>() where TImplementation : T
		{
			Configuration.ImplementationType = typeof(TImplementation);
			return new BindingBuilder<TImplementation>(Configuration);
		}
		public IBindingWhenInNamedWithOrOnSyntax<T> ToSelf()
		{
			Configuration.ImplementationType = null;
			return this;
		}
		public IBindingWhenInNamedWithOrOnSyntax<TImplementation> ToConstant<TImplementation>(TImplementation value) where TImplementation : T
		{
			Configuration.HasConstant = true;
			Configuration.Constant = value;
			// A constant is one instance: singleton unless the caller says otherwise.
			Configuration.ScopeCallback = SingletonScope;
			return new BindingBuilder<TImplementation>(Configuration);
		}
		public IBindingWhenInNamedWithOrOnSyntax<T> ToMethod(Func<IContext, T> method)
		{
			Configuration.Method = c => method(c);
			return this;
		}

		public IBindingWhenInNamedWithOrOnSyntax<T> InSingletonScope() { return InScope(SingletonScope); }
		public IBindingWhenInNamedWithOrOnSyntax<T> InTransientScope() { return InScope(null); }
		public IBindingWhenInNamedWithOrOnSyntax<T> InThreadScope() { return InScope(ThreadScope); }
		public IBindingWhenInNamedWithOrOnSyntax<T> InScope(Func<IContext, object> scope)
		{
			Configuration.ScopeCallback = scope;
			return this;
		}

		public IBindingWhenInNamedWithOrOnSyntax<T> WithConstructorArgument(string name, object value) { return WithParameter(new ConstructorArgument(name, value)); }
		public IBindingWhenInNamedWithOrOnSyntax<T> WithPropertyValue(string name, object value) { return WithParameter(new PropertyValue(name, value)); }
		private IBindingWhenInNamedWithOrOnSyntax<T> WithParameter(IParameter parameter)
		{
			Configuration.Parameters.Add(parameter);
			return this;
		}

		public IBindingWhenInNamedWithOrOnSyntax<T> OnActivation(Action<T> action)
		{
			Configuration.ActivationActions.Add((c, o) => action((T)o));
			return this;
		}
		public IBindingWhenInNamedWithOrOnSyntax<T> OnDeactivation(Action<T> action)
		{
			Configuration.DeactivationActions.Add((c, o) => action((T)o));
			return this;
		}
	}

	/// <summary>Bind&lt;T1, T2&gt;(): several services, one configuration (and one instance per scope).</summary>
	public class BindingBuilder<T1, T2> : IBindingToSyntax<T1, T2>
	{
		private readonly BindingConfiguration configuration;
		public BindingBuilder(BindingConfiguration configuration) { this.configuration = configuration; }
		public IBindingWhenInNamedWithOrOnSyntax<TImplementation> To<TImplementation>() where TImplementation : T1, T2
		{
			configuration.ImplementationType = typeof(TImplementation);
			return new BindingBuilder<TImplementation>(configuration);
		}
	}

	/// <summary>Bind/Rebind/Unbind shared by the kernel and the modules.</summary>
	public abstract class BindingRoot
	{
		public abstract void AddBinding(IBinding binding);
		public abstract void RemoveBinding(IBinding binding);
		public abstract void Unbind(Type service);

		public IBindingToSyntax<T> Bind<T>()
		{
			var configuration = new BindingConfiguration();
			AddBinding(new Binding(typeof(T), configuration));
			return new BindingBuilder<T>(configuration);
		}

		public IBindingToSyntax<T1, T2> Bind<T1, T2>()
		{
			var configuration = new BindingConfiguration();
			AddBinding(new Binding(typeof(T1), configuration));
			AddBinding(new Binding(typeof(T2), configuration));
			return new BindingBuilder<T1, T2>(configuration);
		}

		public IBindingToSyntax<object> Bind(params Type[] services)
		{
			if (services == null || services.Length == 0) throw new ArgumentException("No service to bind.", "services");
			var configuration = new BindingConfiguration();
			// ToSelf on Bind(type) means that type.
			if (services.Length == 1) configuration.ImplementationType = null;
			foreach (var service in services) AddBinding(new Binding(service, configuration));
			return new BindingBuilder<object>(configuration);
		}

		public void Unbind<T>() { Unbind(typeof(T)); }

		public IBindingToSyntax<T> Rebind<T>()
		{
			Unbind<T>();
			return Bind<T>();
		}

	}
}
