using System;
using System.Threading;
using System.Collections.Generic;
using System.ComponentModel;

namespace TmProjector.ExportFormat
{
	/// <summary>
	/// Description of BaseExport.
	/// </summary>
	public abstract class BaseExport
	{
		/// <summary>
		/// Handlers return Pause to hold the export, Break to stop it, or Continue to go on.
		/// </summary>
		public delegate Reaction ProgressDelegate(string status, int position, int total);
		
		ProgressDelegate progress;

		public abstract string DisplayName {get;}

		public abstract string FilenameFilter {get;}

		public abstract string DefaultExtension {get;}

		protected abstract void DoConversion(ImportFormat.DIRECProject qscProject, string filename, Settings settings, string projectName);

		public void Convert(ImportFormat.DIRECProject qscProject, string filename, Settings settings, string projectName)
		{
			// Conversion starts and ends with reports at 0 and 100. "Ready" is reported even when
			// DoConversion returned early on Break.
			DoProgress("Starting conversion", 0, 100);
			DoConversion(qscProject, filename, settings, projectName);
			DoProgress("Ready", 100, 100);
		}
		
		public virtual Type SettingsType
		{
			get
			{
				return typeof(FormatSpecificOptionsBase);
			}
		}
		
		public FormatSpecificOptionsBase GetSpecificOptions(Settings settings)
		{
			// Options are looked up by DisplayName, so renaming a format changes which stored
			// options it reads.
			return settings[this.DisplayName];
		}
		
		public event ProgressDelegate Progress
		{
			add
			{
				// Retries until no other thread replaced progress between the read and the swap,
				// so concurrent subscribes are not lost.
				ProgressDelegate prevHandler;
				ProgressDelegate newHandler = progress;
				do
				{
					prevHandler = newHandler;
					ProgressDelegate combined = (ProgressDelegate)Delegate.Combine(prevHandler, value);
					newHandler = Interlocked.CompareExchange( ref progress, combined, prevHandler);
				} while (newHandler != prevHandler);
			}
			remove
			{
				ProgressDelegate prevHandler;
				ProgressDelegate newHandler = progress;
				do
				{
					prevHandler = newHandler;
					ProgressDelegate removed = (ProgressDelegate)Delegate.Remove(prevHandler, value);
					newHandler = Interlocked.CompareExchange( ref progress, removed, prevHandler);
				} while (newHandler != prevHandler);
			}
		}
		
		/// <summary>
		/// With no subscribers, the export always continues. Pause blocks this thread and asks
		/// again every 200 ms. Only a non-Pause answer returns.
		/// </summary>
		protected virtual Reaction DoProgress(string status, int position, int total)
		{
			// progress is copied before each call, so a handler removed on another thread
			// meanwhile is not invoked as null; with none left, the export continues.
			ProgressDelegate handler = progress;
			if(object.ReferenceEquals(handler, null))
				return Reaction.Continue;
			
			// With several handlers, only the last handler's answer counts.
			Reaction r = handler(status, position, total);
			while(r == Reaction.Pause)
			{
				Thread.Sleep(200);
				handler = progress;
				r = object.ReferenceEquals(handler, null) ? Reaction.Continue : handler(status, position, total);
			}
			return r;
		}
	}
}
