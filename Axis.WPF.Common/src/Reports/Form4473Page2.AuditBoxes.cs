/*
 * Marks one field's review box and attaches a custom action carrying the field, its matching
 * review record and the caller's name/value pairs, or removes the box when review display is off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using System.Linq;
using AxisBusinessService.Model.Firearms;

namespace Axis.WPF.Common.Reports
{
    public partial class Form4473Page2 : Telerik.Reporting.Report
    {
        private void AddCustomParameters(TextBox auditBox, string field, IEnumerable<Tuple<string, string>> value)
        {
            if (!AuditVisible)
            {
                // With a null detail section nothing is removed, but the method still returns
                // early.
                _detailSection?.Items.RemoveByKey(auditBox.Name);
                return;
            }

            var e4473Review =
                E4473ReviewList.FirstOrDefault(x => x.E4473Field.Equals(field));
            // Only the first review for this field counts; without one the box stays empty yet
            // still gets the colour and action.
            auditBox.Value = e4473Review != null ? "X" : string.Empty;
            auditBox.Style.Color = _reviewBoxColor;
            auditBox.Style.BorderColor.Bottom = _reviewBoxColor;
            auditBox.Style.BorderColor.Top = _reviewBoxColor;
            auditBox.Style.BorderColor.Left = _reviewBoxColor;
            auditBox.Style.BorderColor.Right = _reviewBoxColor;

            var action = new CustomAction();
            action.Parameters.Add("AuditField", field);
            action.Parameters.Add("e4473Review", e4473Review);
            foreach (var t in value)
            {
                action.Parameters.Add(t.Item1, t.Item2);
            }

            // Passes the box's own value, "X" or empty, so the action shows whether the field is
            // under review.
            action.Parameters.Add("IsAudit", auditBox.Value);
            auditBox.Action = action;
        }
    }
}
