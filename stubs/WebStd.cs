// Stand-in for the GeneXus .NET runtime (GxClasses): GxWebStd, the writer of a page's controls as plain HTML.
// Inputs are named by the controls' internal names; buttons post the event they fire in _EventName.
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.WebControls;

namespace GeneXus.Http
{
   public static class GxWebStd
   {
      static string Attr( string s ) { return HttpUtility.HtmlAttributeEncode(s ?? ""); }
      static string Html( string s ) { return HttpUtility.HtmlEncode(s ?? ""); }
      static string Hidden( int visible ) { return visible == 0 ? " hidden" : ""; }

      /* Hidden values are collected and written with the form's end (GXDataArea.SendState). */
      public static void gx_hidden_field( IGxContext context, string name, string value )
      {
         context.httpAjaxContext.ajax_rsp_assign_hidden(name, value);
      }

      public static void gx_boolean_hidden_field( IGxContext context, string name, bool value )
      {
         gx_hidden_field(context, name, value ? "true" : "false");
      }

      /* The answer of an ajax call is JSON. */
      public static void set_html_headers( IGxContext context, int status, string statusDescription, string contentType )
      {
         // Status and statusDescription are ignored in this stub; GeneXus sets them on the
         // response.
         context.HttpContext.Response.ContentType = String.IsNullOrEmpty(contentType) ? "application/json" : contentType;
      }

      public static void ClassAttribute( IGxContext context, string cssClass )
      {
         context.WriteHtmlText(" class=\"" + Attr(cssClass) + "\"");
      }

      public static void gx_div_start( IGxContext context, string id, int visible, string cssClass )
      {
         context.WriteHtmlTextNl("<div" + (id == "" ? "" : " id=\"" + Attr(id) + "\"") + " class=\"" + Attr(cssClass) + "\"" + Hidden(visible) + ">");
      }

      public static void gx_div_end( IGxContext context )
      {
         context.WriteHtmlTextNl("</div>");
      }

      public static void gx_label_ctrl( IGxContext context, string id, string forControl, string caption, int visible )
      {
         context.WriteHtmlTextNl("<label" + (id == "" ? "" : " id=\"" + Attr(id) + "\"") + (forControl == "" ? "" : " for=\"" + Attr(forControl) + "\"") + Hidden(visible) + ">" + Html(caption) + "</label>");
      }

      /* A label that fires an event when clicked (posts _EventName). */
      public static void gx_label_event( IGxContext context, string id, string caption, string eventName, int visible, bool rawHtml )
      {
         context.WriteHtmlTextNl("<button type=\"submit\" class=\"gx-link\" id=\"" + Attr(id) + "\" name=\"_EventName\" value=\"" + Attr(eventName) + "\"" + Hidden(visible) + ">" + (rawHtml ? caption : Html(caption)) + "</button>");
      }

      /* A single line edit; a disabled one is read-only (it is still posted). */
      public static void gx_single_line_edit( IGxContext context, string id, string value, int enabled, int visible, int length )
      {
         context.WriteHtmlTextNl("<input type=\"text\" id=\"" + Attr(id) + "\" name=\"" + Attr(id) + "\" value=\"" + Attr(value) + "\" size=\"" + length + "\" maxlength=\"" + length + "\"" + (enabled == 0 ? " readonly" : "") + Hidden(visible) + ">");
      }

      public static void gx_html_textarea( IGxContext context, string id, string value, int enabled, int visible, int rows, int cols )
      {
         context.WriteHtmlTextNl("<textarea id=\"" + Attr(id) + "\" name=\"" + Attr(id) + "\" rows=\"" + rows + "\" cols=\"" + cols + "\"" + (enabled == 0 ? " readonly" : "") + Hidden(visible) + ">" + Html(value) + "</textarea>");
      }

      /* A combo box; a disabled one shows its value and posts it in a hidden input. */
      public static void gx_combobox_ctrl( IGxContext context, GXCombobox combo, string id, string value, int visible )
      {
         value = GeneXus.Utils.StringUtil.RTrim(value);
         context.WriteHtmlText("<select id=\"" + Attr(id) + "\"" + (combo.Enabled == 0 ? " disabled" : " name=\"" + Attr(id) + "\"") + Hidden(visible) + ">");
         foreach ( var item in combo.Items )
            context.WriteHtmlText("<option value=\"" + Attr(item.Key) + "\"" + (item.Key == value ? " selected" : "") + ">" + Html(item.Value) + "</option>");
         context.WriteHtmlTextNl("</select>");
         if ( combo.Enabled == 0 ) context.WriteHtmlTextNl("<input type=\"hidden\" name=\"" + Attr(id) + "\" value=\"" + Attr(value) + "\">");
      }

      /* A check box posting "S" when checked. */
      public static void gx_checkbox_ctrl( IGxContext context, GXCheckbox check, string id, string value )
      {
         bool on = GeneXus.Utils.StringUtil.RTrim(value) == "S";
         context.WriteHtmlText("<input type=\"checkbox\" id=\"" + Attr(id) + "\" value=\"S\"" + (check.Enabled == 0 ? " disabled" : " name=\"" + Attr(id) + "\"") + (on ? " checked" : "") + Hidden(check.Visible) + ">");
         if ( check.Enabled == 0 && on ) context.WriteHtmlText("<input type=\"hidden\" name=\"" + Attr(id) + "\" value=\"S\">");
         context.WriteHtmlTextNl("");
      }

      /* A button posting its event in _EventName ("" for a button that only goes back). */
      public static void gx_button_ctrl( IGxContext context, string id, string caption, string eventName, int enabled, int visible )
      {
         if ( visible == 0 ) return;
         if ( eventName == "" )
            context.WriteHtmlTextNl("<button type=\"button\" id=\"" + Attr(id) + "\" onclick=\"history.back()\">" + Html(caption) + "</button>");
         else
            context.WriteHtmlTextNl("<button type=\"submit\" id=\"" + Attr(id) + "\" name=\"_EventName\" value=\"" + Attr(eventName) + "\"" + (enabled == 0 ? " disabled" : "") + ">" + Html(caption) + "</button>");
      }
   }
}
