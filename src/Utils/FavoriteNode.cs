/*
 * A tree node for favorites that carries a root flag, an external flag and a target language; the
 * one-argument constructor makes a root, the three-argument one a non-root node.
 */
using System.Windows;
using System.Windows.Forms;

namespace Localize.Net.Utils
{
	internal class FavoriteNode : System.Windows.Forms.TreeNode
	{
		private bool isRoot = false;
		private bool external = true;
		private string targetLanguage = "";

		/// <summary>
		/// A root node keeps the field defaults, so External stays true and TargetLanguage stays
		/// empty.
		/// </summary>
		public FavoriteNode(string name)
		{
			Text = name;
			isRoot = true;		
		}

		public FavoriteNode(string name, bool external, string targetLanguage)
		{
			Text = name;
			this.external = external;
			this.targetLanguage = targetLanguage;
		}

		public bool IsRoot
		{
			get { return isRoot; }
			set { isRoot = value; }
		}
		public bool External
		{
			get { return external; }
			set { external = value; }
		}
		public string TargetLanguage
		{
			get { return targetLanguage; }
			set { targetLanguage = value; }
		}
	}
}
