/*
 * Abstract license base that adds product, component, version and evaluation details to the
 * framework License. IsExpired reports evaluation expiry for evaluation licenses and the
 * old-major-version check for all others.
 */
using System;
using System.ComponentModel;

namespace SeldeTia.Licensing
{
	public abstract class CustomLicense : License
	{
		public abstract string ProductName { get; }
		public abstract int RemainingEvaluationDays { get; }
		public abstract bool IsEvaluation { get; }
		public abstract bool IsEvaluationExpired { get; }
		public abstract bool IsOldMajorVersion { get; }
		public abstract string ComponentName { get; }
        public abstract Guid ItemType { get; }
        public abstract int MajorVersion { get; }

		public virtual bool IsExpired
		{
			get { 
				if (IsEvaluation)
				    return IsEvaluationExpired; 
				else 
					return IsOldMajorVersion; 
				}
		}
	}
}
