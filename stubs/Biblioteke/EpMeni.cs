// Stands in for the maker's side bar (EpMeni.Kontrole.EpOutlookBar), wait panel (epKontrole.MolimSacekajte) and lexeme label (epKontroleNew.epLabelaNew).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EpMeni.Kontrole
{
    public enum ItemsStyle { Static, SmallIconTextRight }

    public delegate void ItemClickedEventHandler(object sender, ItemClicked_EventArgs e);

    public class ItemClicked_EventArgs : EventArgs
    {
        public ItemClicked_EventArgs(Item item) { Item = item; }
        public Item Item { get; }
    }

    public class Item
    {
        public string Text;
        public int ImageIndex;
        public int PkIdSelItem;
        public Bar Bar { get; internal set; }
    }

    public class ItemCollection : List<Item>
    {
        internal Bar bar;
        public Item Add(string text, int imageIndex)
        {
            var i = new Item { Text = text, ImageIndex = imageIndex, Bar = bar };
            Add(i);
            bar.owner?.Osvezi();
            return i;
        }
    }

    public class Bar
    {
        internal EpOutlookBar owner;
        public Bar() { Items = new ItemCollection { bar = this }; }
        public string Text;
        public int Index { get; internal set; }
        public ItemsStyle ItemsStyle;
        public ItemCollection Items { get; }
    }

    public class BarCollection : List<Bar>
    {
        internal EpOutlookBar owner;
        public Bar Add(string text)
        {
            var b = new Bar { Text = text, Index = Count, owner = owner };
            Add(b);
            owner.Osvezi();
            return b;
        }
    }

    // Side bar: each bar is a header with one button per item; a click raises ItemClicked.
    public class EpOutlookBar : Panel
    {
        public event ItemClickedEventHandler ItemClicked;

        public EpOutlookBar()
        {
            Bars = new BarCollection { owner = this };
            BackColor = Color.Gainsboro;
            AutoScroll = true;
        }

        public BarCollection Bars { get; }
        public bool AllowItemsStuck { get; set; }
        public bool UseStaticViewStyle { get; set; }
        public bool XCustomPaint { get; set; }

        internal void Osvezi()
        {
            SuspendLayout();
            Controls.Clear();
            int y = 0;
            foreach (Bar b in Bars)
            {
                Controls.Add(new Label
                {
                    Text = b.Text, Location = new Point(0, y), Size = new Size(ClientSize.Width, 22), BackColor = Color.DimGray,
                    ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right
                });
                y += 22;
                foreach (Item i in b.Items)
                {
                    var but = new Button
                    {
                        Text = i.Text, Location = new Point(0, y), Size = new Size(ClientSize.Width, 28), FlatStyle = FlatStyle.Flat,
                        BackColor = Color.WhiteSmoke, TabStop = false, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right
                    };
                    Item item = i;
                    but.Click += (s, e) => ItemClicked?.Invoke(this, new ItemClicked_EventArgs(item));
                    Controls.Add(but);
                    y += 28;
                }
            }
            ResumeLayout();
        }
    }
}

namespace epKontrole
{
    // "Please wait" panel shown over the form while it works.
    public class MolimSacekajte : UserControl
    {
        Label lab;
        string textId = "11";

        public MolimSacekajte()
        {
            lab = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(lab);
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = SystemColors.ControlLight;
            ForeColor = Color.IndianRed;
            Size = new Size(377, 162);
            TextFont = new Font("Verdana", 14.25F, FontStyle.Bold);
            Visible = false;
        }

        public string TextID { get { return textId; } set { textId = value; lab.Text = ""; } }
        public Font TextFont { get { return lab.Font; } set { lab.Font = value; } }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible || DesignMode) return;
            if (lab.Text == "") lab.Text = BazneKlase.BazneFunkcije.bfMojCaption(textId);
            BringToFront();
            // The work that follows runs on the UI thread, so paint now.
            if (IsHandleCreated) Refresh();
        }
    }
}

namespace epKontroleNew
{
    // A label whose text is the caption (lexeme) pIdLexeme.
    public class epLabelaNew : Label
    {
        public int pIdLexeme { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (pIdLexeme > 0 && !DesignMode) Text = BazneKlase.BazneFunkcije.bfMojCaption(pIdLexeme.ToString());
        }
    }
}
