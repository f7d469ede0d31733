using System;
using System.Reflection;
using System.Security.Policy;

namespace FenlaVio.Library
{
	/// <summary>
	/// Работа с доменами
	/// </summary>
	public class AppDomainHlp : IDisposable
	{
		/// <summary>
		/// Настройки
		/// </summary>
		public AppDomainSetup DomainSetup = new AppDomainSetup();
		/// <summary>
		/// Права
		/// </summary>
		public Evidence DomainEvidence = AppDomain.CurrentDomain.Evidence;

        AppDomain _appDomain = null;
		bool _domainLoaded = false;

		/// <summary>
		/// ctor
		/// </summary>
		public AppDomainHlp()
		{
		}

		/// <summary>
		/// ctor
		/// </summary>
		public AppDomainHlp( AppDomain appDomain )
		{
			// A domain given here is used as if loaded here, and UnloadAppDomain unloads it.
			_appDomain = appDomain;
			_domainLoaded = true;
		}

		/// <summary>
		/// Загружает AppDomain с определенным именем
		/// </summary>
		public void LoadAppDomain(string domainName)
		{
			// DomainEvidence and DomainSetup are read here, so they must be set before the first
			// load. A domain loaded before is unloaded first.
			UnloadAppDomain();
			_appDomain = AppDomain.CreateDomain(domainName, DomainEvidence, DomainSetup);
			_domainLoaded = true;
		}

		/// <summary>
		/// Загружает AppDomain с именем по умолчанию
		/// </summary>
		public void LoadAppDomain()
		{
			LoadAppDomain("AppDomainFriendlyName");
		}

		/// <summary>
		/// AppDomain
		/// </summary>
		public AppDomain Domain
		{
			get
			{
				// Created on first use with the default name.
				if (!_domainLoaded) LoadAppDomain();
				return _appDomain;
			}
		}

		/// <summary>
		/// Загружает библиотеку
		/// </summary>
		public Assembly LoadAssembly(string fileName)
		{
			AssemblyName assemblyName = AssemblyName.GetAssemblyName(fileName);
			// Only the name is taken from the file; the domain loads by name. Returning the
			// Assembly to the calling domain also loads it there.
			return Domain.Load(assemblyName);
		}

		/// <summary>
		/// Выгружает AppDomain
		/// </summary>
		public void UnloadAppDomain()
		{
			// Calling again after unloading does nothing.
			if (!_domainLoaded) return;
			AppDomain.Unload(_appDomain);
			_domainLoaded = false;
		}

		/// <summary>
		/// Выгружает AppDomain
		/// </summary>
		public void Dispose()
		{
			UnloadAppDomain();
		}
	}
}
