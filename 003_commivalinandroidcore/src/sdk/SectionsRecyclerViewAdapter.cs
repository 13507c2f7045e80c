/*
 * Presents sections to RecyclerView as one flat list: each section takes one header position
 * followed by its rows. Subclasses answer only counts and bind by section and row. Each lookup
 * maps the flat position back by walking the sections from the first, asking each for its count.
 * The view type packs the section together with header-or-row, so OnCreateViewHolder can ask the
 * subclass for the right holder of that section.
 */
using Android.Support.V7.Widget;
using Android.Views;

namespace com.mivalin.android.core.sdk
{
    /// <summary>
    /// A list of sections, each a header and its rows, laid out flat: the flat position maps to a
    /// section and a row in it.
    /// </summary>
    public abstract class SectionsRecyclerViewAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Row value that marks a header; real rows run from 0 to the section's count minus one.
        /// </summary>
        private const int headerRow = -1;

        public abstract int SectionCount { get; }

        public abstract int numberOfItemsInSection(int section);

        public abstract void bindHeaderForSection(HeaderViewHolder holder, int section);

        public abstract void bindRow(RowViewHolder holder, int position, int section);

        public abstract HeaderViewHolder OnCreateHeader(ViewGroup parent, int section);

        public abstract RowViewHolder OnCreateRow(ViewGroup parent, int section);

        public override int ItemCount
        {
            get
            {
                int count = 0;
                int sections = SectionCount;
                for (int section = 0; section < sections; section++)
                {
                    // Sections of 2, 0 and 3 rows give 3 + 1 + 4 = 8 positions. A section with no
                    // rows still takes a position for its header.
                    count += 1 + numberOfItemsInSection(section);
                }
                return count;
            }
        }

        /// <summary>
        /// The section of a flat position, and its row there (headerRow for the header).
        /// </summary>
        private void locate(int position, out int section, out int row)
        {
            int sections = SectionCount;
            for (section = 0; section < sections; section++)
            {
                int size = 1 + numberOfItemsInSection(section);
                // With sections of 2 and 3 rows, position 4 fails here (4 ≥ 3) and becomes 1,
                // which falls in section 1 as row 0. Position 3 becomes 0 there, which is row -1,
                // the header.
                if (position < size)
                {
                    row = position - 1;
                    return;
                }
                position -= size;
            }
            // A position past the end leaves section equal to SectionCount and reports a header.
            row = headerRow;
        }

        public override int GetItemViewType(int position)
        {
            locate(position, out int section, out int row);
            // Section 1 gives type 2 for its header and 3 for its rows. Each section has its own
            // pair of types, so holders are not reused across sections.
            return section * 2 + (row == headerRow ? 0 : 1);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Even types are headers, and halving recovers the section: type 3 is a row holder for
            // section 1.
            return viewType % 2 == 0 ? (RecyclerView.ViewHolder)OnCreateHeader(parent, viewType / 2) : OnCreateRow(parent, viewType / 2);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            locate(position, out int section, out int row);
            if (row == headerRow)
            {
                bindHeaderForSection((HeaderViewHolder)holder, section);
            }
            else
            {
                bindRow((RowViewHolder)holder, row, section);
            }
        }
    }
}
