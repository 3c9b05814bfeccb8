using System;
using System.Drawing;
using ValnoLia.Documents.Client.Management;

namespace ValnoLia.Documents.UI.Components.WorkCenter.Controls {
    /// <summary>
    /// One action (document type) of a process diagram: what its button shows, where it stands
    /// and which action its arrow comes from.
    /// </summary>
    public class ClientAction {
        private readonly int id = -1;
        private readonly string actionName;
        private readonly string image;
        private readonly string position;
        private readonly string tooltip;
        private readonly bool hasArrow;
        private readonly DocumentType systemDocumentType;
        private readonly int prevDocumentID;
        private readonly int width;
        private readonly int height;
        private int draftsCount;

        /// <summary>
        /// Constructs the action. ActionName holds the document type ID as text, Position the
        /// "x:y" grid place of the button and HasArrow a boolean as text.
        /// </summary>
        public ClientAction(string ActionName, string Image, string Position, string Tooltip, string HasArrow,
            DocumentType SystemDocumentType, int PrevDocumentID, int Width, int Height) {
            actionName = ActionName;
            image = Image;
            position = Position;
            tooltip = Tooltip ?? String.Empty;
            bool.TryParse(HasArrow, out hasArrow);
            systemDocumentType = SystemDocumentType;
            prevDocumentID = PrevDocumentID;
            width = Width;
            height = Height;
            if (!Int32.TryParse(ActionName, out id) && SystemDocumentType != null) {
                id = SystemDocumentType.ID;
            }
        }

        /// <summary>
        /// Action ID: the document type ID the action stands for.
        /// </summary>
        public int ID {
            get { return id; }
        }

        public string ActionName {
            get { return actionName; }
        }

        /// <summary>
        /// Image key of the button.
        /// </summary>
        public string Image {
            get { return image; }
        }

        /// <summary>
        /// Place of the button on the diagram, "x:y" in grid units.
        /// </summary>
        public string Position {
            get { return position; }
        }

        /// <summary>
        /// Button location in pixels, mapped from Position the way the diagram primitives are;
        /// an empty or malformed Position gives Point.Empty.
        /// </summary>
        public Point Location {
            get {
                if (String.IsNullOrEmpty(position)) {
                    return Point.Empty;
                }
                string[] parts = position.Split(':');
                int x, y;
                if (parts.Length < 2 || !Int32.TryParse(parts[0], out x) || !Int32.TryParse(parts[1], out y)) {
                    return Point.Empty;
                }
                return new Point(x * WorkCenterDictionary.GraphicsPrimitive.CoordinateScaleX + WorkCenterDictionary.GraphicsPrimitive.LeftShift,
                    y * WorkCenterDictionary.GraphicsPrimitive.CoordinateScaleY + WorkCenterDictionary.GraphicsPrimitive.TopShift);
            }
        }

        public string Tooltip {
            get { return tooltip; }
        }

        /// <summary>
        /// True when an arrow is drawn from this action to the next one.
        /// </summary>
        public bool HasArrow {
            get { return hasArrow; }
        }

        /// <summary>
        /// The document type the action creates.
        /// </summary>
        public DocumentType SystemDocumentType {
            get { return systemDocumentType; }
        }

        /// <summary>
        /// ID of the action the arrow comes from; -1 when none is named.
        /// </summary>
        public int PrevDocumentID {
            get { return prevDocumentID; }
        }

        /// <summary>
        /// Button width; 0 keeps the button's default.
        /// </summary>
        public int Width {
            get { return width; }
        }

        /// <summary>
        /// Button height; 0 keeps the button's default.
        /// </summary>
        public int Height {
            get { return height; }
        }

        /// <summary>
        /// Number of drafts of this document type.
        /// </summary>
        public int DraftsCount {
            get { return draftsCount; }
            set { draftsCount = value; }
        }

        public override string ToString() {
            return systemDocumentType != null ? systemDocumentType.Name : actionName;
        }
    }
}
