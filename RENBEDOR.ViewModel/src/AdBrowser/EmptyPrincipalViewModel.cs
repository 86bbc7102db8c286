/*
 * Implements IPrincipalViewModel as an empty principal. No constructor or method assigns the name
 * or type fields, so DisplayName, DistinguishedName, SAMAccountName and Type all return null. Only
 * Selected holds state, and it can be changed through its public setter.
 */
using RENBEDOR.ViewModel.Abstractions;
using System;

namespace RENBEDOR.ViewModel.AdBrowser
{
    public class EmptyPrincipalViewModel : IPrincipalViewModel
    {
        /// <summary>
        /// Readonly with no initializer or constructor, so it stays null for every instance. The
        /// same holds for type.
        /// </summary>
        private readonly string displayName;
        private string distinguishedName;
        private string samAccountName;
        private bool selected;
        private readonly string type;

        public string DisplayName
        {
            get
            {
                return displayName;
            }
        }

        public string DistinguishedName
        {
            get
            {
                return distinguishedName;
            }

            private set
            {
                distinguishedName = value;
            }
        }

        public string SAMAccountName
        {
            get
            {
                return samAccountName;
            }

            private set
            {
                samAccountName = value;
            }
        }

        /// <summary>
        /// Stores the value in a plain backing field and raises no change notification, so a new
        /// value is seen only by later reads.
        /// </summary>
        public bool Selected
        {
            get
            {
                return selected;
            }

            set
            {
                selected = value;
            }
        }

        public string Type
        {
            get
            {
                return type;
            }
        }
    }
}
