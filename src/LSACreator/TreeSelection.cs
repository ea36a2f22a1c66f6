/*
 * Turns the selected node of a project TreeView into a translatable selection of libraries,
 * resources and translations, along with the distinct cultures of those translations.
 * CreateFromTreeView collects objects from node tags, fills in an owning resource or library where
 * the tree gave none, and calls the full constructor, which derives the culture lists. Translate
 * and CalculateTranslateCost walk only SelectedResources and hand the shared TranslateInfo to each
 * one. Equals compares two selections by content, regardless of order.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace LSACreator
{
    public class TreeSelection : ITranslatable
    {
        /// <summary>
        /// True only when the walk found exactly one translation and no libraries or resources.
        /// </summary>
        public readonly bool IsSingleTranslationSelected;

        public readonly Project Project;

        public readonly Library[] SelectedLibraries;

        public readonly LibraryResource[] SelectedResources;

        public readonly ResourceData[] SelectedTranslations;

        /// <summary>
        /// TranslationCultures with a null entry added at index 0.
        /// </summary>
        public readonly CultureInfo[] AllCultures;

        public readonly CultureInfo[] TranslationCultures;

        /// <summary>
        /// Empty selection: Project stays null, the flag stays false, and every array is empty
        /// rather than null, so callers can iterate without checks.
        /// </summary>
        public TreeSelection()
        {
            SelectedLibraries = new Library[0];

            SelectedResources = new LibraryResource[0];

            SelectedTranslations = new ResourceData[0];

            AllCultures = new CultureInfo[0];

            TranslationCultures = new CultureInfo[0];
        }

        /// <summary>
        /// The arrays are kept as passed, not copied, and a null selectedTranslations throws in the
        /// loop below.
        /// </summary>
        public TreeSelection(Project project, Library[] selectedLibraries, LibraryResource[] selectedResources, ResourceData[] selectedTranslations, bool isSingleTranslationSelected)
        {
            Project = project;

            IsSingleTranslationSelected = isSingleTranslationSelected;

            SelectedLibraries = selectedLibraries;

            SelectedResources = selectedResources;

            SelectedTranslations = selectedTranslations;

            List<CultureInfo> cultureList = new List<CultureInfo>();

            // Keeps the first of each group of cultures that CultureHelper.Equals treats as equal,
            // in the order first seen. Translations in de, fr, de give TranslationCultures [de,
            // fr] and AllCultures [null, de, fr].
            foreach (ResourceData translation in selectedTranslations)
            {
                if (cultureList.FirstOrDefault(x => CultureHelper.Equals(x, translation.Culture)) == null)
                {
                    cultureList.Add(translation.Culture);
                }
            }

            TranslationCultures = cultureList.ToArray();

            cultureList.Insert(0, null);

            AllCultures = cultureList.ToArray();
        }

        /// <summary>
        /// Each resource adds its own share to info.Cost, in array order.
        /// </summary>
        public void CalculateTranslateCost(TranslateInfo info)
        {
            foreach (LibraryResource resource in SelectedResources)
            {
                resource.CalculateTranslateCost(info);
            }
        }

        public void Translate(TranslateInfo info)
        {
            foreach (LibraryResource resource in SelectedResources)
            {
                // Checked only between resources, so a resource already running is not cut short
                // here. With 40 unique and 10 cached phrases, the loop stops once
                // Statistics.Processed reaches 50.
                if (info.Statistics.Processed >= info.Cost.UniquePhrasesToProcessed + info.Cost.PhrasesCached)
                {
                    break;
                }

                resource.Translate(info);
            }
        }

        public static TreeSelection CreateFromTreeView(TreeView view)
        {
            // An empty tree, or a first root node whose tag is not a Project, yields the empty
            // selection.
            if (view.Nodes.Count == 0)
            {
                return new TreeSelection();
            }

            Project project = view.Nodes[0].Tag as Project;

            if (project == null)
            {
                return new TreeSelection();
            }

            List<Library> selectedLibraries = new List<Library>();

            List<LibraryResource> selectedResources = new List<LibraryResource>();

            List<ResourceData> selectedTranslations = new List<ResourceData>();

            // With no selected node all three lists stay empty, and only Project is filled.
            if (view.SelectedNode != null)
            {
                // Depth-first walk from the selected node through all its descendants, the node
                // itself included. Nodes with other tag types add nothing, but their children are
                // still visited.
                Stack<TreeNode> stack = new Stack<TreeNode>();

                stack.Push(view.SelectedNode);

                while (stack.Count > 0)
                {
                    TreeNode current = stack.Pop();

                    if (current.Tag is Library)
                    {
                        selectedLibraries.Add((Library) current.Tag);
                    }
                    else if (current.Tag is LibraryResource)
                    {
                        selectedResources.Add((LibraryResource) current.Tag);
                    }
                    else if (current.Tag is ResourceData)
                    {
                        selectedTranslations.Add((ResourceData) current.Tag);
                    }

                    foreach (TreeNode childNode in current.Nodes)
                    {
                        stack.Push(childNode);
                    }
                }
            }

            // Selecting one translation node makes this true. Selecting a resource node with three
            // translation children gives one resource and three translations, so it is false.
            bool isSingleTranslationSelected = selectedLibraries.Count == 0 && selectedResources.Count == 0 && selectedTranslations.Count == 1;

            if (isSingleTranslationSelected)
            {
                // Adds the translation's owning resource, so Translate has a resource to work on.
                selectedResources.Add(selectedTranslations.First().Owner);
            }

            if (selectedResources.Count > 0 && selectedLibraries.Count == 0)
            {
                // Only the owner of the first resource is added, even when the resources come from
                // several libraries.
                selectedLibraries.Add(selectedResources.First().Owner);
            }

            return new TreeSelection(project, selectedLibraries.ToArray(), selectedResources.ToArray(), selectedTranslations.ToArray(), isSingleTranslationSelected);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            TreeSelection other = obj as TreeSelection;

            if (other == null)
            {
                return false;
            }

            // Every array must match in length, and each element of this selection must be found
            // in the other through Contains, so order does not matter. IsSingleTranslationSelected
            // and AllCultures take no part in the comparison.
            if (Project != other.Project || SelectedLibraries.Length != other.SelectedLibraries.Length || SelectedResources.Length != other.SelectedResources.Length || SelectedTranslations.Length != other.SelectedTranslations.Length || TranslationCultures.Length != other.TranslationCultures.Length)
            {
                return false;
            }

            foreach (Library library in SelectedLibraries)
            {
                if (!other.SelectedLibraries.Contains(library))
                {
                    return false;
                }
            }

            foreach (LibraryResource resource in SelectedResources)
            {
                if (!other.SelectedResources.Contains(resource))
                {
                    return false;
                }
            }

            foreach (ResourceData translation in SelectedTranslations)
            {
                if (!other.SelectedTranslations.Contains(translation))
                {
                    return false;
                }
            }

            foreach (CultureInfo culture in TranslationCultures)
            {
                if (!other.TranslationCultures.Contains(culture))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
