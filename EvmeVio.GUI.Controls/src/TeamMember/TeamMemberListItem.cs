/*
 * Draws one team member as an owner-drawn row of an EvmeVioListBox, and tells whether another
 * member object holds the same data. DrawContent lays out the name line, an optional role line
 * whose text comes from the hosting TeamMemberListView, the phone numbers at the right and a
 * placeholder thumbnail. It also fades inactive members, and marks internal members with an icon
 * and indented text.
 */
using System.Drawing;
using EvmeVio.Application;
using EvmeVio.Application.Dongle.UserManagement;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Controls.Properties;

namespace EvmeVio.GUI.Controls.TeamMember
{
    using Common = EvmeVio.Localization.Common;
    using Resources = EvmeVio.GUI.Controls.Properties.Resources;
    public class TeamMemberListItem : EvmeVioListItem
    {
        private readonly ITeamMember _teamMember;
        /// <summary>
        /// Taken once from IsInternal at construction, so a later change on the member object does
        /// not move the text or show the icon.
        /// </summary>
        private readonly bool _isLocked;
        private bool _checkState = false;

        private readonly EvmeVioListBox _box;

        public TeamMemberListItem(EvmeVioListBox box, ITeamMember teamMember)
        {
            _teamMember = teamMember;
            _isLocked = teamMember.IsInternal;
            _box = box;
        }

        public bool CheckState
        {
            get
            {
                return _checkState;
            }
            set
            {
                _checkState = value;
                _box.Invalidate();
            }
        }

        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            SolidBrush foreBrush = new SolidBrush(box.ForeColor);
            SolidBrush greyBrush = new SolidBrush(EvmeVioStyle.Gray_50);

            int thumbSize = EvmeVioApplication.Instance.Configuration.CommonConfig.ThumbnailSize;
            // Left column reserved for the thumbnail: a 5 px margin, the thumbnail and a 5 px gap.
            // With ThumbnailSize 40 the text starts 50 px in, or 70 px for internal members to
            // make room for the 16 px icon.
            int offsetImage = 5 + thumbSize + 5;

            int x = clip.X + offsetImage + (_isLocked ? 20 : 0);
            // The box must sit directly inside a TeamMemberListView, which supplies the localized
            // role. An empty role keeps the text block at two lines instead of three.
            string state = (box.Parent as TeamMemberListView).LocalizedUserState(_teamMember.UserState);
            int lineCount = 2;
            if (state != string.Empty)
            {
                lineCount++;
            }

            // Centers the text block vertically: with clip height 50, font height 13 and three
            // lines, (50 - 10) / 2 = 20 and (3 * 13 + 2) / 2 = 20, so y = clip.Y + 5.
            int y = clip.Y + ((clip.Height - 10) / 2) - (((lineCount * box.Font.Height) + 2) / 2) + 5;


            Rectangle rec = new Rectangle(x, y, clip.Width - x - 160, 20);
            GUITools.DrawText(g, rec, ContentAlignment.TopLeft, _teamMember.Name + ", " + _teamMember.GivenName, box.Font, active, box.ForeColor, box.BackColor);

            if (_isLocked)
            {
                g.DrawImage(Resources.error, new Rectangle(offsetImage, y, 16, 16), new Rectangle(0, 0, Resources.error.Width, Resources.error.Height), GraphicsUnit.Pixel);
            }

            string contactInfo = _teamMember.Phone + "\r\n" + _teamMember.Mobile;

            rec = new Rectangle(clip.X + clip.Width - 120, y, 120, 40);
            GUITools.DrawText(g, rec, ContentAlignment.TopLeft, contactInfo, box.Font, active, box.ForeColor, box.BackColor);

            Image img = active ? EvmeVioImages.NoImageThumbInverted : EvmeVioImages.NoImageThumb;

            g.DrawImage(img, new Rectangle(10, 5, 40, 40), new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);

            y += box.Font.Height + 2;
            if (state != string.Empty)
            {
                rec = new Rectangle(x, y, clip.Width - x - 4, 20);
                GUITools.DrawText(g, rec, ContentAlignment.TopLeft, state, box.Font, active, EvmeVioStyle.Gray_50, box.BackColor);
                y += box.Font.Height;
            }

            // Inactive members are dimmed by a white layer with alpha 150 of 255.
            if (!_teamMember.IsActive)
            {
                g.FillRectangle(new SolidBrush(Color.FromArgb(150, Color.White)), new Rectangle(0, 0, box.Width, box.Height));
            }

            foreBrush.Dispose();
        }

        public ITeamMember TeamMember
        {
            get
            {
                return _teamMember;
            }
        }

        /// <summary>
        /// Matches by value, not by reference, so a member reloaded from the user manager still
        /// finds its row. IsActive, IsInternal and any field not listed are ignored, while a change
        /// in any listed field makes the match fail.
        /// </summary>
        internal bool IsTeamMember(ITeamMember teamMember)
        {
            return (teamMember.City == _teamMember.City
                    && teamMember.Email == _teamMember.Email
                    && teamMember.GivenName == _teamMember.GivenName
                    && teamMember.Mobile == _teamMember.Mobile
                    && teamMember.Name == _teamMember.Name
                    && teamMember.Phone == _teamMember.Phone
                    && teamMember.Street == _teamMember.Street
                    && teamMember.UserState == _teamMember.UserState
                    && teamMember.Zip == _teamMember.Zip);

        }
    }
}
