using System;
using System.Resources;

namespace LocResWriter0110
{
	// PLACEHOLDER: completed by the build-output work.
	public class ResXResourceWriter : IResourceWriter
	{
		public ResXResourceWriter(string fileName) { }
		public void AddResource(string name, string value) { }
		public void AddResource(string name, object value) { }
		public void AddResource(string name, byte[] value) { }
		public void Generate() { }
		public void Close() { }
		public void Dispose() { }
	}
}
